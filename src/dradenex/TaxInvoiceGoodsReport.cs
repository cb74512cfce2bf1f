/*
 * Presents the dradenex tax invoice layout as a typed report whose properties all forward to the
 * base ReportClass definitions. No fields are held: each property call goes to
 * ReportDefinition.Sections or DataDefinition.ParameterFields, and the constant overrides pin the
 * object to its own embedded resource. Parameters 0 to 11 follow the same order as the GST tax
 * invoice, and two further parameters close the list at 12 and 13. Because moving a parameter in
 * the layout shifts every later position, the .rpt and these getters have to change together.
 */
namespace dradenex
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    using System.Drawing.Printing;

    /// <summary>
    /// Typed wrapper over dradenex.TaxInvoiceGoodsReport.rpt. There are fourteen parameters, all
    /// read by index, so their order in the .rpt fixes what each getter returns.
    /// </summary>
    public class TaxInvoiceGoodsReport : ReportClass
    {
        public TaxInvoiceGoodsReport()
        {
        }

        /// <summary>
        /// Always true. The setter body is empty, so no assignment changes it.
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
        /// Manifest name of the embedded layout in the dradenex namespace. Renaming the namespace or
        /// the file without updating this breaks loading.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "dradenex.TaxInvoiceGoodsReport.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Indices 0 to 4 assume the layout has at least five sections. The attributes keep these
        /// getters out of the property grid and out of designer serialization.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// CompanyName, Address and GSTIN at 0, 1 and 2 follow the tax invoice order. This differs
        /// from the refund vouchers, where GSTIN comes first.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CompanyName
        {
            get
            {
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Address
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_GSTIN
        {
            get
            {
                return base.DataDefinition.ParameterFields[2];
            }
        }

        /// <summary>
        /// ClientState at 3 is kept apart from State at 6 and StateCode at 7. Each getter returns
        /// its own parameter field.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_ClientState
        {
            get
            {
                return base.DataDefinition.ParameterFields[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_InvoiceNo
        {
            get
            {
                return base.DataDefinition.ParameterFields[4];
            }
        }

        /// <summary>
        /// InvoiceDate at 5 and DateOfSupply at 8 are separate parameters and return different
        /// fields.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_InvoiceDate
        {
            get
            {
                return base.DataDefinition.ParameterFields[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_State
        {
            get
            {
                return base.DataDefinition.ParameterFields[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_StateCode
        {
            get
            {
                return base.DataDefinition.ParameterFields[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_DateOfSupply
        {
            get
            {
                return base.DataDefinition.ParameterFields[8];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_PlaceOfSupply
        {
            get
            {
                return base.DataDefinition.ParameterFields[9];
            }
        }

        /// <summary>
        /// TransportationMode at 10 and VehicleNo at 11 end the run of parameters shared with the
        /// GST tax invoice.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_TransportationMode
        {
            get
            {
                return base.DataDefinition.ParameterFields[10];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_VehicleNo
        {
            get
            {
                return base.DataDefinition.ParameterFields[11];
            }
        }

        /// <summary>
        /// Parameter_Sign_logo at 12 and Parameter_logo at 13 appear only in the dradenex layouts.
        /// In the dradenex refund voucher the same two names sit at 6 and 7, so a shared index
        /// cannot be used for them across reports.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Sign_logo
        {
            get
            {
                return base.DataDefinition.ParameterFields[12];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_logo
        {
            get
            {
                return base.DataDefinition.ParameterFields[13];
            }
        }

        /// <summary>
        /// Unqualified counterpart of FullResourceName, with the same value as in the GST class, so
        /// only the full name separates the two embedded layouts. Writes are ignored.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "TaxInvoiceGoodsReport.rpt";
            }
            set
            {
            }
        }
    }
}
