-- Tables of the T+ database that the library reads and writes, for the SqlClient stand-in
-- (SQLite, created when a new database is opened), with sample master records.

create table AA_Unit (id integer primary key, code nvarchar(100), name nvarchar(100));

create table AA_Warehouse (id integer primary key, code nvarchar(100), name nvarchar(100));

create table AA_Department (id integer primary key, code nvarchar(100), name nvarchar(100));

create table AA_Inventory (
    id integer primary key,
    Code nvarchar(100), name nvarchar(100), idunit int,
    latestCost_Abandon decimal(28,8), latestCost decimal(28,8), invSCost decimal(28,8));

create table EAP_User (
    id integer primary key,
    name nvarchar(100), IsSysadmin bit, ShortName nvarchar(100), Code nvarchar(100));

create table ST_SummaryBook (
    id integer primary key,
    AccountYearPeriod int, Idinventory int, Idwarehouse int,
    FinalQuantity decimal(28,8), FinalAmount decimal(28,8));

create table SM_DocSerialNumber (
    IdSM_DocSerialNumber integer primary key,
    iMinLength int, iMaxLength int, SerialNumberMinWidth nvarchar(100),
    SerialNumberMaxWidth nvarchar(100), IndiSerialNumMaxWidth nvarchar(100), iVoucherType int,
    SerianNumNo nvarchar(100), MaxLenSerianNum nvarchar(100), iMaxWidthIndiSerialNum nvarchar(100),
    MacAddress nvarchar(100), InstanceCode nvarchar(100), ts decimal(28,8),
    SerialNumberPrefixion nvarchar(100), SerianNumberNo int, idvouchertype int,
    IndividualSerialNumber nvarchar(100), idusedrule int, MaxSerialNumber int);

create table ST_CheckVoucher (
    id integer primary key,
    makerid int, iscarriedforwardin int, createdtime datetime, madedate datetime,
    auditor nvarchar(100), TotalBalanceAmount int, maker nvarchar(100), iscarriedforwardout int,
    PrintCount int, isLocked int, AccountingPeriod2 int, idmarketingOrgan int,
    voucherState nvarchar(100), voucherdate datetime, ismodifiedcode int, updatedBy nvarchar(100),
    idreceivestyle int, code nvarchar(100), idvouchertype int, AccountingYear2 int,
    IsManualCost int, VoucherDateInStock datetime, idwarehouse int, iddispatchstyle int,
    IsExtractContainCurrentDay int, reviser nvarchar(100), updated datetime, CheckBusiType int,
    iddepartment int);

create table ST_CheckVoucher_b (
    id integer primary key,
    createdtime datetime, amountInStock decimal(28,8), baseQuantityInStock decimal(28,8),
    amount decimal(28,8), quantityInStock decimal(28,8), idunit int, baseQuantity decimal(28,8),
    balanceAmount decimal(28,8), CompositionQuantity nvarchar(100), price decimal(28,8),
    idCheckVoucherDTO int, baseBalanceQuantity decimal(28,8), balanceQuantity decimal(28,8),
    CompositionQuantityInStock nvarchar(100), quantity decimal(28,8), updatedBy nvarchar(100),
    idinventory int, idbaseunit int, code nvarchar(100), updated datetime);

create table ST_TransVoucher (
    ID integer primary key,
    code nvarchar(100), diffAmount decimal(28,8), memo nvarchar(100), totalInAmount decimal(28,8),
    totalOutAmount decimal(28,8), maker nvarchar(100), auditor nvarchar(100),
    reviser nvarchar(100), iscarriedforwardout int, iscarriedforwardin int, ismodifiedcode int,
    docid nvarchar(100), ts int, updatedBy nvarchar(100), priuserdefnvc1 nvarchar(100),
    priuserdefdecm1 decimal(28,8), priuserdefnvc2 nvarchar(100), priuserdefdecm2 decimal(28,8),
    priuserdefnvc3 nvarchar(100), priuserdefdecm3 decimal(28,8), priuserdefnvc4 nvarchar(100),
    priuserdefdecm4 decimal(28,8), priuserdefnvc5 nvarchar(100), priuserdefdecm5 decimal(28,8),
    priuserdefnvc6 nvarchar(100), priuserdefdecm6 decimal(28,8), pubuserdefnvc1 nvarchar(100),
    pubuserdefdecm1 decimal(28,8), pubuserdefnvc2 nvarchar(100), pubuserdefdecm2 decimal(28,8),
    pubuserdefnvc3 nvarchar(100), pubuserdefdecm3 decimal(28,8), pubuserdefnvc4 nvarchar(100),
    pubuserdefdecm4 decimal(28,8), pubuserdefnvc5 nvarchar(100), pubuserdefdecm5 decimal(28,8),
    pubuserdefnvc6 nvarchar(100), pubuserdefdecm6 decimal(28,8), SaleOrderCode nvarchar(100),
    SourceVoucherCode nvarchar(100), SourceVoucherDate decimal(28,8), isNoModify nvarchar(100),
    PrintCount int, idbusitype int, iddepartment int, IdMarketingOrgan int, idclerk int,
    idproject int, iddispatchstyle int, idreceivestyle int, idinwarehouse int, idoutwarehouse int,
    SourceVoucherId int, voucherState int, makerid int, idvouchertype int, voucherdate datetime,
    madedate datetime, auditeddate datetime, createdtime datetime, updated datetime,
    idindepartment int);

create table ST_TransVoucher_b (
    id integer primary key,
    code nvarchar(100), quantity decimal(28,8), baseQuantity decimal(28,8), outPrice decimal(28,8),
    outAmount decimal(28,8), inPrice decimal(28,8), inAmount decimal(28,8),
    balanceAmount decimal(28,8), isManualCost int, batch nvarchar(100),
    receiveVoucherCode nvarchar(100), updatedBy nvarchar(100), freeItem0 nvarchar(100),
    freeItem1 nvarchar(100), freeItem2 nvarchar(100), freeItem3 nvarchar(100),
    freeItem4 nvarchar(100), freeItem5 nvarchar(100), freeItem6 nvarchar(100),
    freeItem7 nvarchar(100), freeItem8 nvarchar(100), freeItem9 nvarchar(100),
    priuserdefnvc1 nvarchar(100), priuserdefdecm1 decimal(28,8), priuserdefnvc2 nvarchar(100),
    priuserdefdecm2 decimal(28,8), priuserdefnvc3 nvarchar(100), priuserdefdecm3 decimal(28,8),
    priuserdefnvc4 nvarchar(100), priuserdefdecm4 decimal(28,8), pubuserdefnvc1 nvarchar(100),
    pubuserdefdecm1 decimal(28,8), pubuserdefnvc2 nvarchar(100), pubuserdefdecm2 decimal(28,8),
    pubuserdefnvc3 nvarchar(100), pubuserdefdecm3 decimal(28,8), pubuserdefnvc4 nvarchar(100),
    InvBarCode nvarchar(100), pubuserdefdecm4 decimal(28,8), compositionQuantity nvarchar(100),
    inPrice2 decimal(28,8), outPrice2 decimal(28,8), SaleOrderCode nvarchar(100),
    SourceVoucherCode nvarchar(100), isNoModify nvarchar(100), BoxNumber nvarchar(100),
    RetailPrice decimal(28,8), idinventory int, idinofinvlocation int, idoutofinvlocation int,
    idproject int, idbaseunit int, idsubunit int, idunit int, idunit2 int, SourceVoucherId int,
    SourceVoucherDetailId int, SaleOrderId int, SaleOrderDetailId int, idsourcevouchertype int,
    receiveVoucherId int, receiveVoucherDetailId int, idTransVoucherDTO int, expiryDate datetime,
    createdtime datetime, updated datetime, ProductionDate datetime);

create table ST_RDRecord (
    Id integer primary key,
    idrdstyle int, VoucherPeriod int, isMergedFlow int, PurchaseOrderCode nvarchar(100),
    iscarriedforwardin int, amount decimal(28,8), createdtime datetime, madedate datetime,
    makerid int, maker nvarchar(100), rdDirectionFlag int, iscarriedforwardout int,
    isCostAccount int, idsourcevouchertype int, sourceVoucherCode nvarchar(100), VoucherYear int,
    PrintCount int, sourceVoucherId int, accountingperiod int, accountingyear int, idbusitype int,
    IdMarketingOrgan int, voucherState nvarchar(100), voucherdate datetime, ismodifiedcode int,
    updatedBy nvarchar(100), memo nvarchar(100), isAutoGenerate int, code nvarchar(100),
    ManufactureOrderCode nvarchar(100), idwarehouse int, updated datetime, idvouchertype int,
    exchangeRate nvarchar(100), isNoModify nvarchar(100), IsCostAccounted int,
    TotalTaxAmount nvarchar(100), printTime int, AccountTime datetime, ts varbinary(16));

create table ST_RDRecord_b (
    id integer primary key,
    isCostAccounted int, updated datetime, CumulativeExpenseQuantity2 nvarchar(100),
    CurrentSettleManuAmount nvarchar(100), CumulativeExpenseSubQuantity nvarchar(100),
    estimatedPrice nvarchar(100), quantity decimal(28,8), idsourcevouchertype int,
    isManualCost int, sourceVoucherId int, taxFlag int, SourceVoucherDetailIdByMergedFlow int,
    updatedBy nvarchar(100), idRDRecordDTO int, SourceVoucherIdByMergedFlow int,
    baseQuantity decimal(28,8), idsourceVoucherTypeByMergedFlow int, idinventory int,
    code nvarchar(100), createdtime datetime, idunit int, isNoModify nvarchar(100), isPresent int,
    idbusiTypeByMergedFlow int, IsModifiedPrice int, SourceVoucherCodeByMergedFlow nvarchar(100),
    saleOrderCode nvarchar(100), idbaseunit int, sourceVoucherDetailId int, IsPromotionPresent int,
    idwarehouse int, compositionQuantity nvarchar(100), inventoryLocation nvarchar(100),
    amount decimal(28,8), basePrice decimal(28,8), sourceVoucherCode nvarchar(100),
    price decimal(28,8), ts varbinary(16), isNewMaterialFeed int, isAdjustQuantityFeed int);

create table ST_NewCurrentStock (
    id integer primary key,
    idinventory int, idwarehouse int, propertyName nvarchar(100), baseQuantity decimal(28,8),
    IdMarketingOrgan int, idbaseunit int, updated datetime, isCarriedForwardOut int,
    isCarriedForwardIn int);

insert into AA_Unit (id, code, name) values (1, '01', '个'), (2, '02', '箱');
insert into AA_Warehouse (id, code, name) values (1, '01', '总仓'), (2, '02', '一店仓'), (3, '03', '二店仓');
insert into AA_Department (id, code, name) values (1, 'D01', '一店'), (2, 'D02', '二店');
insert into AA_Inventory (id, Code, name, idunit, latestCost_Abandon, latestCost, invSCost)
values (1, '0001', '可乐', 1, 2.5, 2.5, 2.4), (2, '0002', '矿泉水', 2, 24, 24, 23);
insert into EAP_User (id, name, IsSysadmin, ShortName, Code) values (1, 'admin', 1, 'ADM', '001');
insert into ST_SummaryBook (AccountYearPeriod, Idinventory, Idwarehouse, FinalQuantity, FinalAmount)
values (202601, 1, 1, 40, 100);
