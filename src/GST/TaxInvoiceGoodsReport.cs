/*
 * Wraps the embedded GST.TaxInvoiceGoodsReport.rpt layout as a typed report, giving property
 * access to its first five sections and twelve parameter fields. Each getter forwards to the base
 * class's ReportDefinition.Sections or DataDefinition.ParameterFields with a hard-coded index, so
 * the class stores nothing and depends entirely on the layout's ordering. The overriding
 * properties return constants and ignore writes, so the report always resolves to one resource
 * whatever a caller assigns. Inserting or reordering a parameter in the .rpt silently shifts every
 * later getter onto a different field.
 */
namespace GST
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    using System.Drawing.Printing;

    public class TaxInvoiceGoodsReport : ReportClass
    {
        public TaxInvoiceGoodsReport()
        {
        }

        /// <summary>
        /// Constant true. The empty setter makes assignments no-ops.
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
        /// Locates the layout among the assembly's embedded resources. The GST. prefix ties it to
        /// this namespace, so a rename of the file or the namespace must be mirrored here.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "GST.TaxInvoiceGoodsReport.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Sections 1 to 5 map to indices 0 to 4. If the layout has fewer than five sections, the
        /// later getters point past the end of the collection.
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
        /// CompanyName sits at index 0 here, while the refund voucher in this namespace puts GSTIN
        /// there. The two classes keep separate orderings, so the same name means a different index
        /// in each.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_GSTIN
        {
            get
            {
                return base.DataDefinition.ParameterFields[2];
            }
        }

        /// <summary>
        /// ClientState at 3 and State at 6 are distinct parameter fields. Picking the wrong getter
        /// sets a different value on the layout.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_ClientState
        {
            get
            {
                return base.DataDefinition.ParameterFields[3];
            }
        }

        /// <summary>
        /// The invoice number and invoice date sit at 4 and 5. They are separate from DateOfSupply,
        /// which sits at 8.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_InvoiceNo
        {
            get
            {
                return base.DataDefinition.ParameterFields[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_InvoiceDate
        {
            get
            {
                return base.DataDefinition.ParameterFields[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        /// <summary>
        /// DateOfSupply, PlaceOfSupply, TransportationMode and VehicleNo occupy indices 8 to 11 in
        /// a row. VehicleNo at 11 is the highest index read, making twelve parameters numbered 0 to
        /// 11.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DateOfSupply
        {
            get
            {
                return base.DataDefinition.ParameterFields[8];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PlaceOfSupply
        {
            get
            {
                return base.DataDefinition.ParameterFields[9];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TransportationMode
        {
            get
            {
                return base.DataDefinition.ParameterFields[10];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_VehicleNo
        {
            get
            {
                return base.DataDefinition.ParameterFields[11];
            }
        }

        /// <summary>
        /// Unqualified file name that pairs with the namespaced FullResourceName. Writes are
        /// dropped.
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
