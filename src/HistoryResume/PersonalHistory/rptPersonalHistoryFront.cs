/*
 * Typed Crystal Reports document for the front page, tied to the embedded report
 * PersonalHistory.rptPersonalHistoryFront.rpt. The resource-name properties return fixed values
 * and ignore assignment. Section1 to Section5 give indexed access to the report's sections.
 * frmPersonalHistoryPrint creates it for page modes 0 and 2 and binds the 18-row table to it.
 */
namespace PersonalHistory {
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;


    public class rptPersonalHistoryFront : ReportClass {

        public rptPersonalHistoryFront() {
        }

        public override string ResourceName {
            get {
                return "rptPersonalHistoryFront.rpt";
            }
            // The setter is empty, so assigning a name has no effect.
            set {
            }
        }

        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }

        public override string FullResourceName {
            get {
                return "PersonalHistory.rptPersonalHistoryFront.rpt";
            }
            set {
            }
        }

        /// <summary>
        /// Each Section property reads ReportDefinition.Sections by position, 0 to 4. The report
        /// must define that many sections for the later properties to be read.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
