/*
 * Lets Crystal Reports caching create RefundVoucherGoods reports. CreateReport builds a fresh
 * report that carries this component's Site, while the properties fix the cache settings: always
 * cacheable, never sharing database logon info, and using the default timeout.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;
using System.Windows.Forms;

namespace dradenex
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRefundVoucherGoods
        : Component, ICachedReport
    {

        public CachedRefundVoucherGoods()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            // Setters discard the value, so these settings cannot be changed.
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            RefundVoucherGoods rpt = new RefundVoucherGoods();
            rpt.Site = Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null supplies no request-specific cache key.
            return null;
        }
    }
}
