/*
 * Typed report class for the embedded PersonalHistory.rptPersonalHistoryFront2.rpt, plus a cached
 * wrapper that creates it. The report class follows the same pattern as rptPersonalHistoryFront:
 * fixed resource names with empty setters and positional access to five sections.
 * CachedrptPersonalHistoryFront2 implements ICachedReport. It reports itself cacheable, does not
 * share database logon info, uses the library's default timeout, and builds a new report on each
 * CreateReport call.
 */
namespace PersonalHistory {
    using System;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;


    public class rptPersonalHistoryFront2 : ReportClass {

        public rptPersonalHistoryFront2() {
        }

        public override string ResourceName {
            get {
                return "rptPersonalHistoryFront2.rpt";
            }
            // The setter is empty, so the resource name stays fixed.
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
                return "PersonalHistory.rptPersonalHistoryFront2.rpt";
            }
            set {
            }
        }

        /// <summary>
        /// Sections are read from ReportDefinition by index on every access, with Section1 at index
        /// 0.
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

    /// <summary>
    /// The toolbox bitmap is looked up in the assembly of CrystalDecisions.Shared.ExportOptions.
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptPersonalHistoryFront2 : Component, ICachedReport {

        public CachedrptPersonalHistoryFront2() {
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            // Every setter here is empty, so these cache settings cannot be changed at run time.
            set {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                // Uses the timeout constant the Crystal library defines.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            rptPersonalHistoryFront2 rpt = new rptPersonalHistoryFront2();
            // Copies this component's Site onto the new report.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Returns null instead of building a custom key from the request.
            string key = null;
            return key;
        }
    }
}
