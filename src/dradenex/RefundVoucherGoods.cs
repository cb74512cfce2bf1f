/*
 * Ties the goods refund voucher layout to Crystal Reports by naming the embedded .rpt resource
 * that the ReportClass base loads; every setter discards its value, so these names are fixed.
 */
namespace dradenex
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Typed wrapper over the embedded RefundVoucherGoods.rpt layout of the goods refund voucher.
    /// </summary>
    public class RefundVoucherGoods : ReportClass
    {
        public RefundVoucherGoods()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RefundVoucherGoods.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// The resource name prefixed with the dradenex namespace, as it is embedded in the
        /// assembly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "dradenex.RefundVoucherGoods.rpt";
            }
            set
            {
            }
        }
    }
}
