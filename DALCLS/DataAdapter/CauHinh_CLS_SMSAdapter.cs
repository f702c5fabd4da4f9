/*
 * Keeps, per service, whether its results go out by text message in cauhinh_cls_sms, and marks
 * chidinhcls requests once sent.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class CauHinh_CLS_SMSAdapter
    {
        public bool CheckSMS(string macls)
        {
            // A missing row and a false or null sms all give false.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM cauhinh_cls_sms WHERE macls = $1 AND sms)", macls);
        }

        public DataTable GetCLS_SMS()
        {
            // COALESCE shows false for services that have no row yet.
            return DataProvider.GetTable("SELECT c.macls, c.tencls, COALESCE(s.sms, false) AS sms FROM dmcls c LEFT JOIN cauhinh_cls_sms s ON s.macls = c.macls ORDER BY c.macls");
        }

        public void Update(DataTable dt)
        {
            // The upsert lets dt mix new and existing services; its macls and sms columns fill $1
            // and $2.
            DataProvider.ExecuteEachRow("INSERT INTO cauhinh_cls_sms (macls, sms) VALUES ($1, $2) ON CONFLICT (macls) DO UPDATE SET sms = $2", dt, "macls", "sms");
        }

        // Marks the request's result sent by text message; returns 1, or 0 where it was sent before or is not there.
        public int UpdateSMS(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // A null dagui_sms makes NOT dagui_sms null, so such a row is not marked. ngaykcb must
            // match exactly, time included, unlike the date-only match in ReSetDaTH.
            return DataProvider.ExecuteNonQuery("UPDATE chidinhcls SET dagui_sms = true WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4 AND NOT dagui_sms",
                mabn, makb, macls, ngaykcb);
        }
    }
}
