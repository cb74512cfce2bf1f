/*
 * Exposes the dradenex copy of the refund voucher layout, dradenex.RefundVoucher_Services.rpt, as
 * a typed report with getters for five sections and eight parameters. Each getter passes straight
 * through to the base report's definition by fixed index and keeps no state of its own. The first
 * six parameters follow the same order as the GST refund voucher. Two more, Parameter_Sign_logo
 * and Parameter_logo, are appended at 6 and 7, so code written against the shared names uses the
 * same indices in both namespaces.
 */
namespace dradenex
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    using System.Drawing.Printing;

    public class RefundVoucher_Services : ReportClass
    {
        public RefundVoucher_Services()
        {
        }

        /// <summary>
        /// Fixed at true. The setter ignores any assigned value.
        /// </summary>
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
        /// The dradenex. prefix separates this resource from the same-named GST layout. Both
        /// classes are called RefundVoucher_Services, so the namespace alone tells them apart, both
        /// in code and in the assembly manifest.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "dradenex.RefundVoucher_Services.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// The section getters use indices 0 through 4 and assume that many sections exist, in that
        /// order.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Indices 0 to 5 match the GST refund voucher exactly, with GSTIN first and
        /// Parameter__Date last.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_GSTIN
        {
            get
            {
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Address
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CompanyName
        {
            get
            {
                return base.DataDefinition.ParameterFields[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_StateCode
        {
            get
            {
                return base.DataDefinition.ParameterFields[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_State
        {
            get
            {
                return base.DataDefinition.ParameterFields[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter__Date
        {
            get
            {
                return base.DataDefinition.ParameterFields[5];
            }
        }

        /// <summary>
        /// Parameter_Sign_logo at 6 and Parameter_logo at 7 come after the six shared parameters,
        /// making eight in total. Moving either in the layout would shift it relative to these
        /// hard-coded indices.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Sign_logo
        {
            get
            {
                return base.DataDefinition.ParameterFields[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_logo
        {
            get
            {
                return base.DataDefinition.ParameterFields[7];
            }
        }

        /// <summary>
        /// This has the same bare name as the GST version; only FullResourceName differs between
        /// the two. Writes here are ignored.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RefundVoucher_Services.rpt";
            }
            set
            {
            }
        }
    }
}
