/*
 * Exposes an embedded Crystal Reports definition through named, index-based properties over the
 * sections and parameter fields that ReportClass loads. Nothing is cached: each property reads
 * ReportDefinition or DataDefinition on every access. It follows the GST wrapper of the same name
 * but adds two parameter slots at positions 9 and 10. The embedded .rpt must therefore declare at
 * least eleven parameter fields for every accessor to resolve.
 */
namespace dradenex
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    /// <summary>
    /// This class has the same name as the GST report wrapper, and only the namespace tells the two
    /// apart. A file with using directives for both namespaces must qualify the name, or it is
    /// ambiguous.
    /// </summary>
    public class ExportInvoiceGoods : ReportClass
    {
        // Exposed Methods
        public ExportInvoiceGoods() { }

        /// <summary>
        /// The empty setters on these overrides discard any assignment, so the getters always yield
        /// the fixed literals.
        /// </summary>
        public override string ResourceName { get => "ExportInvoiceGoods.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// The dradenex prefix must match this project's default namespace, or the resource lookup
        /// fails even though ResourceName is unchanged.
        /// </summary>
        public override string FullResourceName { get => "dradenex.ExportInvoiceGoods.rpt"; set { } }

        // Sections
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 => ReportDefinition.Sections[0];

        /// <summary>
        /// Sections are taken by position 0 to 4. Reordering sections in the report designer shifts
        /// what each of these properties returns without any compile error.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 => ReportDefinition.Sections[1];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 => ReportDefinition.Sections[2];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 => ReportDefinition.Sections[3];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 => ReportDefinition.Sections[4];

        // Parameters
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_StateCode => DataDefinition.ParameterFields[0];

        /// <summary>
        /// Parameters are read by position in DataDefinition.ParameterFields. Positions 0 to 8
        /// follow the same order as the GST wrapper's accessors, so the shared property names point
        /// at the same slots in both.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_State => DataDefinition.ParameterFields[1];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_InvoiceDate => DataDefinition.ParameterFields[2];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_InvoiceNo => DataDefinition.ParameterFields[3];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TransportationMode => DataDefinition.ParameterFields[4];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_VehicleNo => DataDefinition.ParameterFields[5];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DateOfSupply => DataDefinition.ParameterFields[6];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PlaceOfSupply => DataDefinition.ParameterFields[7];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_NoOfPackage => DataDefinition.ParameterFields[8];

        /// <summary>
        /// Positions 9 and 10 exist only in this wrapper. Reading either one against a report with
        /// fewer parameter fields fails on the index.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Sign_logo => DataDefinition.ParameterFields[9];

        /// <summary>
        /// This is the highest index used, which is why the report needs eleven parameter fields. A
        /// field inserted before it in the .rpt would push it out of this slot.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_logo => DataDefinition.ParameterFields[10];
    }
}
