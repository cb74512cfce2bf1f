/*
 * Binds the embedded layout GST.RefundVoucher_Services.rpt to a typed ReportClass subclass,
 * exposing its first five sections and six parameter fields as properties. Every getter reads from
 * the base report's ReportDefinition or DataDefinition at a fixed position, so the class holds no
 * state of its own. The mapping stays correct only while the .rpt keeps its sections and
 * parameters in this order. The overriding properties return constants and ignore writes, which
 * pins the object to this one resource.
 */
namespace GST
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
        /// Always returns true. The empty setter discards any assigned value, so callers cannot
        /// switch the flag off.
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
        /// Namespace-qualified manifest name used to find the embedded layout. It must equal the
        /// namespace plus the file name, so renaming either without changing this string breaks
        /// loading. Assignments are ignored.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "GST.RefundVoucher_Services.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Like every section and parameter getter below, this is hidden from the property grid and
        /// from designer serialization. Index 0 assumes the layout's first section is the one
        /// wanted.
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// This layout puts GSTIN first, while the tax invoice class in this namespace has
        /// CompanyName at index 0. Indices therefore cannot be copied between the two classes.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_GSTIN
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
        public IParameterField Parameter_CompanyName
        {
            get
            {
                return base.DataDefinition.ParameterFields[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        /// <summary>
        /// Parameter__Date at index 5 is the last of the six parameters this class reads. A
        /// parameter inserted before it in the .rpt would move this getter onto a different field.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter__Date
        {
            get
            {
                return base.DataDefinition.ParameterFields[5];
            }
        }

        /// <summary>
        /// Bare file name without the GST. prefix that FullResourceName carries. Its setter also
        /// drops assigned values.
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
