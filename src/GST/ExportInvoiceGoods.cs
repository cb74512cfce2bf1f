/*
 * Wraps an embedded Crystal Reports definition so callers can reach its sections and parameter
 * fields through named properties instead of raw indexes. ReportClass supplies ReportDefinition
 * and DataDefinition. Each property here reads one slot from those collections on every access, so
 * this class holds no state of its own.
 */
namespace GST
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    public class ExportInvoiceGoods : ReportClass
    {
        // Exposed Methods
        public ExportInvoiceGoods() { }

        /// <summary>
        /// The setters on these three overrides are empty, so an assignment is silently discarded
        /// and the getters always return the literal values.
        /// </summary>
        public override string ResourceName { get => "ExportInvoiceGoods.rpt"; set { } }
        public override bool NewGenerator { get => true; set { } }
        /// <summary>
        /// Keep this value in step with ResourceName and the GST namespace, since it is built as
        /// namespace, dot, file name.
        /// </summary>
        public override string FullResourceName { get => "GST.ExportInvoiceGoods.rpt"; set { } }

        // Sections
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 => ReportDefinition.Sections[0];

        /// <summary>
        /// Each section accessor indexes ReportDefinition.Sections by position. The mapping holds
        /// only while the .rpt keeps its sections in this order, and a report with fewer than five
        /// sections makes the higher accessors fail when read.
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
        /// Parameter accessors likewise index DataDefinition.ParameterFields by position, not by
        /// name. For example, Parameter_State is whatever field sits second in the report.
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

        /// <summary>
        /// Index 8 is the last field this wrapper exposes. Any further parameters in the report are
        /// reachable only through DataDefinition directly.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_NoOfPackage => DataDefinition.ParameterFields[8];
    }
}
