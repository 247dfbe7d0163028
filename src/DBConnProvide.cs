/*
 * Walks a transfer list in groups keyed by the pair of incoming and outgoing warehouse ids. Each
 * pass takes the first remaining row's pair and removes every row with that pair, so the caller's
 * list ends empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanvoBex.TPlus.Models;

namespace LanvoBex.TPlus
{
    public class DBConnProvide
    {
        public DBZtinfoView dbInfo;

        public DBConnProvide(DBZtinfoView _dbinfo)
        {
            dbInfo = _dbinfo;
        }

        /// <summary>
        /// 按调入/调出仓库分组遍历调拨单
        /// </summary>
        /// <param name="list"></param>
        public void TransVoucher(List<TransVoucherView> list)
        {
            try
            {
                do
                {
                    var _idin = list.First().idinwarehouse;
                    var _idout = list.First().idoutwarehouse;

                    if (list.FindAll(t1 => t1.idinwarehouse == _idin && t1.idoutwarehouse == _idout).Count > 0)
                    {
                        list.RemoveAll(t1 => t1.idinwarehouse == _idin && t1.idoutwarehouse == _idout);
                    }

                } while (list.Count > 0);
            }
            catch (Exception ex)
            {

                // An empty list makes First throw, and that is rethrown as a new Exception
                // carrying only the message.
                throw new Exception(ex.Message);
            }
        }

    }
}
