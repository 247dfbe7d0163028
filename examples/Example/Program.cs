// Imports a stock-count or stock-transfer sheet (CSV) into a T+ database through the library, or
// logs in to the T+ open API and calls it.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using LanvoBex.TPlus;
using LanvoBex.TPlus.Models;

switch (args.FirstOrDefault())
{
    case "check":
    {
        var list = LanvoBex.TPlus.Module.CheckVoucher.DataTableToView(ReadSheet(args[3]));
        Console.WriteLine($"{list.Count} stock-count lines read");
        new CheckVoucher(Database(args)).Insert(list, DateTime.ParseExact(args[4], "yyyy-MM-dd", CultureInfo.InvariantCulture));
        Console.WriteLine("stock-count vouchers written");
        break;
    }
    case "trans":
    {
        var list = LanvoBex.TPlus.Module.TransVoucher.DataTableToView(ReadSheet(args[3]));
        Console.WriteLine($"{list.Count} stock-transfer lines read");
        new TransVoucher(Database(args)).Insert(list);
        Console.WriteLine("stock-transfer vouchers written");
        break;
    }
    case "login":
    {
        var config = Config(args);
        Console.WriteLine($"Login2: {Request.Login2(config, out var msg2)} {msg2}");
        Console.WriteLine($"Login: {Request.Login(config, out var msg)} {msg}");
        break;
    }
    case "post":
    {
        var reply = Request.Post(args[5], File.ReadAllText(args[6]), Config(args));
        Console.WriteLine("reply: " + reply);
        Console.WriteLine("success: " + TpResultValue.Success(reply, out _));
        break;
    }
    default:
        Console.WriteLine("usage: check <connection string> <user number> <sheet.csv> <yyyy-MM-dd>");
        Console.WriteLine("       trans <connection string> <user number> <sheet.csv>");
        Console.WriteLine("       login <server url> <user> <password> <account number>");
        Console.WriteLine("       post <server url> <user> <password> <account number> <api name> <json file>");
        return 1;
}
return 0;

static DBZtinfoView Database(string[] args) => new DBZtinfoView { UfDataString = args[1], UserNum = args[2] };

// No RSA key is configured here (TokenManage), so the open API is used in version 1.
static TplusConfig Config(string[] args) => new TplusConfig
{
    ServerUrl = args[1], UserName = args[2], PassWord = args[3], AccountNum = int.Parse(args[4]), iType = 1
};

// A sheet: a header row of column names, then one row a line, comma separated.
static DataTable ReadSheet(string path)
{
    var lines = File.ReadAllLines(path).Where(line => line.Trim() != "").ToList();
    var table = new DataTable();
    foreach (var name in lines[0].Split(','))
        table.Columns.Add(name.Trim());
    foreach (var line in lines.Skip(1))
        table.Rows.Add(line.Split(',').Select(cell => (object)cell.Trim()).ToArray());
    return table;
}
