/*
 * Defines typed Crystal Reports classes over report layouts embedded in the assembly, and designer
 * components that build those reports for the report engine's cache. Each ReportClass subclass
 * gives its embedded resource names, so the base class can find the layout. It also exposes that
 * layout's sections and parameter fields by fixed positions in the ReportDefinition and
 * DataDefinition collections. Each Cached* component implements ICachedReport: the engine reads
 * its fixed caching settings, then calls CreateReport to get a new report object that carries the
 * component's Site. Every setter on these settings and resource properties is empty, so assigned
 * values are dropped and the getters keep returning their constants.
 */
namespace POS.JALNOREX
{
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// The ToolboxBitmap attribute takes the toolbox icon from a resource named report.bmp in the
    /// assembly that holds ExportOptions. It only changes how the designer shows the component, not
    /// how it runs.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedTHERMALBARCODE : Component, ICachedReport
    {
        /// <summary>
        /// The constructor is empty and relies on the Component base. Site stays null until a
        /// container sites the component, and CreateReport passes that value on.
        /// </summary>
        public CachedTHERMALBARCODE()
        {
        }

        /// <summary>
        /// Browsable(false) hides this property from the property grid, and the Hidden visibility
        /// keeps the designer from writing it into generated code. The fixed value is therefore
        /// never stored with a form.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // The timeout comes from the shared CachedReportConstants.DEFAULT_TIMEOUT, and
                // every cached component here returns it. Changing that constant changes the cache
                // lifetime of all four together.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            // The setter is empty, so an assignment such as CacheTimeOut = TimeSpan.FromMinutes(5)
            // is silently ignored. Reading the property back still gives DEFAULT_TIMEOUT.
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                // The getter always returns true, which marks the report as cacheable. The empty
                // setter means callers cannot turn caching off through this property.
                return true;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // The getter always returns false, so the logon information is not marked for
                // sharing through this component. Assignments are discarded.
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Each call builds a new report object rather than returning a stored one, so any reuse of
        /// instances is left to the caller or the cache.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            THERMALBARCODE THERMALBARCODE = new THERMALBARCODE();
            // The Site is copied before the report is returned, so the report belongs to the same
            // container as this component. If the component was never sited, this copies null.
            THERMALBARCODE.Site = this.Site;
            return THERMALBARCODE;
        }

        /// <summary>
        /// The request argument is never read.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The method returns null, so no customized cache key is supplied for any request.
            // Every request for this component is therefore handled alike, without a key of its
            // own.
            string str = null;
            return str;
        }
    }

    /// <summary>
    /// GT3_TOKEN5 exposes twelve sections at positions 0 to 11 and two parameter fields at
    /// positions 0 and 1. It binds them to the embedded GT3-TOKEN5 layout named below. The indices
    /// are positions in the loaded layout, so they are only correct while that .rpt keeps the same
    /// section and parameter order.
    /// </summary>
    public class GT3_TOKEN5 : ReportClass
    {
        // Properties
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2
        {
            get
            {
                // The numbers in the names do not follow the index order. PageHeaderSection2 is
                // position 6, while PageHeaderSection4 is position 3. Use the index, not the name,
                // to find where a section sits in the layout.
                return base.ReportDefinition.Sections[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageHeaderSection3
        {
            get
            {
                return base.ReportDefinition.Sections[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageHeaderSection4
        {
            get
            {
                // PageHeaderSection4, PageHeaderSection7 and PageHeaderSection8 take positions 3,
                // 4 and 5. PageHeaderSection2, PageHeaderSection3 and PageHeaderSection6 take
                // positions 6, 7 and 8.
                return base.ReportDefinition.Sections[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageHeaderSection6
        {
            get
            {
                return base.ReportDefinition.Sections[8];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection7
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageHeaderSection8
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection5
        {
            get
            {
                // ReportFooterSection5 is position 10, between Section3 at 9 and Section5 at 11,
                // which is the last section this class exposes.
                return base.ReportDefinition.Sections[10];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportHeaderSection4
        {
            get
            {
                // ReportHeaderSection4 is the first entry in the Sections collection, at position
                // 0. ReportHeaderSection5 follows it at position 1.
                return base.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportHeaderSection5
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Header
        {
            get
            {
                // Parameter_Header is the first parameter field, at position 0, and Parameter_SNO
                // is the second, at position 1. Reordering the parameters in the .rpt would swap
                // the objects these properties return.
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SNO
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                // Section2 is position 2, directly after the two report header sections, so it
                // sits between the report headers and PageHeaderSection4 at position 3.
                return base.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                // Section3 is position 9, after the six page header sections at positions 3 to 8.
                return base.ReportDefinition.Sections[9];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[11];
            }
        }

        public override string ResourceName
        {
            get
            {
                // ResourceName and FullResourceName must match the embedded .rpt under the
                // POS.JALNOREX namespace, hyphen included. The class name uses an underscore
                // because C# identifiers cannot hold a hyphen, so renaming the file or the
                // namespace needs both strings changed.
                return "GT3-TOKEN5.rpt";
            }
            set
            {
            }
        }
        /// <summary>
        /// NewGenerator returns the constant true, and its empty setter drops any assignment, the
        /// same as the other overridden properties.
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
        public override string FullResourceName
        {
            get
            {
                // This value is the ResourceName prefixed with the namespace, and it must stay
                // consistent with it.
                return "POS.JALNOREX.GT3-TOKEN5.rpt";
            }
            set
            {
            }
        }
    }

    /// <summary>
    /// CachedGT3_TOKEN5 is the cache component for GT3_TOKEN5. Its caching settings are the same
    /// constants as the other cached components, and only CreateReport differs.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedGT3_TOKEN5 : Component, ICachedReport
    {
        public CachedGT3_TOKEN5()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // The same shared default timeout is used, and the empty setter below ignores
                // assignments.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            // A new GT3_TOKEN5 is created on every call. The empty constructor runs, and the
            // layout comes from the embedded resource named in that class.
            GT3_TOKEN5 gT3_TOKEN5 = new GT3_TOKEN5();
            gT3_TOKEN5.Site = this.Site;
            return gT3_TOKEN5;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // A null key means no customized cache key is supplied for GT3_TOKEN5, whatever the
            // request.
            string str = null;
            return str;
        }
    }

    /// <summary>
    /// GT3_TOKEN6 has eleven sections at positions 0 to 10 and the same two parameter fields as
    /// GT3_TOKEN5. Its section names and positions differ, so code written for one token class
    /// cannot be assumed to address the same section in the other.
    /// </summary>
    public class GT3_TOKEN6 : ReportClass
    {
        // Properties
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2
        {
            get
            {
                // PageHeaderSection2 is position 5 here but position 6 in GT3_TOKEN5. This layout
                // has no PageHeaderSection8, which shifts the later sections down by one.
                return base.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection3
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection5
        {
            get
            {
                // PageHeaderSection5 takes position 3. That is the slot GT3_TOKEN5 gives to
                // PageHeaderSection4, which this class lacks.
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection6
        {
            get
            {
                return base.ReportDefinition.Sections[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageHeaderSection7
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection5
        {
            get
            {
                // ReportFooterSection5 is position 9 here, against 10 in GT3_TOKEN5. Section3 is 8
                // and Section5 is 10, one lower in each case.
                return base.ReportDefinition.Sections[9];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportHeaderSection4
        {
            get
            {
                // The two report header sections keep positions 0 and 1, the same as in the other
                // token classes.
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection5
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Header
        {
            get
            {
                // Parameter positions 0 for Header and 1 for SNO match GT3_TOKEN5 and GT3_TOKEN7,
                // so parameter-setting code can treat the three token classes alike.
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SNO
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                // Section2 stays at position 2, the same as in GT3_TOKEN5 and GT3_TOKEN7.
                return base.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[8];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[10];
            }
        }

        public override string ResourceName
        {
            get
            {
                // The resource names follow the same pattern as GT3_TOKEN5. The hyphenated file
                // name is GT3-TOKEN6.rpt, and the full name is prefixed with POS.JALNOREX.
                return "GT3-TOKEN6.rpt";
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
        public override string FullResourceName
        {
            get
            {
                // FullResourceName must stay consistent with ResourceName above, or the two names
                // will point at different resources.
                return "POS.JALNOREX.GT3-TOKEN6.rpt";
            }
            set
            {
            }
        }
    }

    /// <summary>
    /// CachedGT3_TOKEN6 repeats the caching constants of the other components and builds a
    /// GT3_TOKEN6 on each CreateReport call.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedGT3_TOKEN6 : Component, ICachedReport
    {
        public CachedGT3_TOKEN6()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // This is the shared default timeout. Setting the property has no effect.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // The component is always reported as cacheable, and the setter is a no-op.
                return true;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Logon information is not marked for sharing, and the setter ignores assignments.
                return false;
            }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            // Each call returns a new GT3_TOKEN6 instance, and this component's Site is assigned
            // to it before returning.
            GT3_TOKEN6 gT3_TOKEN6 = new GT3_TOKEN6();
            gT3_TOKEN6.Site = this.Site;
            return gT3_TOKEN6;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The method returns null, so no customized key is supplied for any request.
            string str = null;
            return str;
        }
    }

    /// <summary>
    /// GT3_TOKEN7 exposes twelve sections at positions 0 to 11. Unlike the other two token classes,
    /// one of them is a detail section, DetailSection2. The two parameter fields sit at the same
    /// positions as before.
    /// </summary>
    public class GT3_TOKEN7 : ReportClass
    {
        // Properties
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection2
        {
            get
            {
                // DetailSection2 is position 9. This class has no PageHeaderSection4 or
                // PageHeaderSection8, and the page header sections are spread over positions 3 to
                // 7.
                return base.ReportDefinition.Sections[9];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2
        {
            get
            {
                // PageHeaderSection2 is position 3 here, position 5 in GT3_TOKEN6 and position 6
                // in GT3_TOKEN5. The same name maps to three different indices across the token
                // reports.
                return base.ReportDefinition.Sections[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageHeaderSection3
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageHeaderSection5
        {
            get
            {
                // PageHeaderSection5 is position 4, PageHeaderSection7 is 5, PageHeaderSection3 is
                // 6 and PageHeaderSection6 is 7.
                return base.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection6
        {
            get
            {
                return base.ReportDefinition.Sections[7];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection7
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection5
        {
            get
            {
                // ReportFooterSection5 is position 10, after DetailSection2 at 9. Section5 takes
                // the last position, 11.
                return base.ReportDefinition.Sections[10];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection4
        {
            get
            {
                // The report header sections are again at positions 0 and 1.
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection5
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Header
        {
            get
            {
                // Header is at position 0 and SNO at position 1, consistent with the other token
                // reports.
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SNO
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                // Section3 is position 8, just before DetailSection2.
                return base.ReportDefinition.Sections[8];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[11];
            }
        }

        public override string ResourceName
        {
            get
            {
                // The resource names follow the same hyphenated pattern and must match the
                // embedded GT3-TOKEN7 layout.
                return "GT3-TOKEN7.rpt";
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
        public override string FullResourceName
        {
            get
            {
                return "POS.JALNOREX.GT3-TOKEN7.rpt";
            }
            set
            {
            }
        }
    }

    /// <summary>
    /// CachedGT3_TOKEN7 uses the same caching constants as the other components and builds a
    /// GT3_TOKEN7 on each CreateReport call.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedGT3_TOKEN7 : Component, ICachedReport
    {
        public CachedGT3_TOKEN7()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // The value is the shared default timeout, and assigning it does nothing.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // The component is always cacheable, and the setter is ignored.
                return true;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // The getter returns false and the setter ignores assignments.
                return false;
            }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            // A new GT3_TOKEN7 is built on each call and given this component's Site.
            GT3_TOKEN7 gT3_TOKEN7 = new GT3_TOKEN7();
            gT3_TOKEN7.Site = this.Site;
            return gT3_TOKEN7;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The key is null for every request, the same as in the other cached components.
            string str = null;
            return str;
        }
    }

    /// <summary>
    /// TRADINGACCREPORT maps eleven sections at positions 0 to 10 and fourteen parameter fields at
    /// positions 0 to 13, all taken from the embedded TRADINGACCREPORT layout. Its parameter
    /// properties are listed alphabetically, but their indices follow the layout's order. That
    /// order is FIRM, HEADER and SNO at 0 to 2, the two purchase fields at 3 and 4, the B-prefixed
    /// amounts at 5 to 10, and the three DIRECTEXPENSErpt fields at 11 to 13.
    /// </summary>
    public class TRADINGACCREPORT : ReportClass
    {
        // Properties
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection2
        {
            get
            {
                // The footer section numbers do not follow their positions. ReportFooterSection7
                // is 4, ReportFooterSection3 is 5, ReportFooterSection6 is 6, ReportFooterSection4
                // is 7, this section is 8 and ReportFooterSection5 is 9.
                return base.ReportDefinition.Sections[8];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection3
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection4
        {
            get
            {
                return base.ReportDefinition.Sections[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection5
        {
            get
            {
                return base.ReportDefinition.Sections[9];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection6
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection7
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Section1 to Section4 take the first four positions, 0 to 3, in name order.
                // Section5 is the last, at position 10.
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
                return base.ReportDefinition.Sections[10];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_BAMOUNT
        {
            get
            {
                // BAMOUNT is position 5, the first of six B-prefixed fields. The rest are BTAXAMT
                // at 6, BNONTAXAMT at 7, BTAX at 8, BSGST at 9 and BCGST at 10.
                return base.DataDefinition.ParameterFields[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_BCGST
        {
            get
            {
                // BCGST is the last of the B-prefixed fields, at position 10, directly before the
                // DIRECTEXPENSErpt group.
                return base.DataDefinition.ParameterFields[10];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_BNONTAXAMT
        {
            get
            {
                return base.DataDefinition.ParameterFields[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_BSGST
        {
            get
            {
                return base.DataDefinition.ParameterFields[9];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_BTAX
        {
            get
            {
                return base.DataDefinition.ParameterFields[8];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_BTAXAMT
        {
            get
            {
                return base.DataDefinition.ParameterFields[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_DIRECTEXPENSErpt_FIRM
        {
            get
            {
                // The three DIRECTEXPENSErpt fields take positions 11, 12 and 13. They are
                // distinct entries from FIRM, HEADER and SNO at 0 to 2, so each group has to be
                // set separately.
                return base.DataDefinition.ParameterFields[11];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_DIRECTEXPENSErpt_HEADER
        {
            get
            {
                return base.DataDefinition.ParameterFields[12];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_DIRECTEXPENSErpt_SNO
        {
            get
            {
                return base.DataDefinition.ParameterFields[13];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FIRM
        {
            get
            {
                // FIRM, HEADER and SNO are the first three parameter fields, at positions 0, 1 and
                // 2.
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_HEADER
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_SNO
        {
            get
            {
                return base.DataDefinition.ParameterFields[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_WOTAXBILLPURCHASE
        {
            get
            {
                // WOTAXBILLPURCHASE is position 3 and WTAXBILLPURCHASE is position 4, just before
                // the B-prefixed amounts.
                return base.DataDefinition.ParameterFields[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_WTAXBILLPURCHASE
        {
            get
            {
                return base.DataDefinition.ParameterFields[4];
            }
        }

        public override string ResourceName
        {
            get
            {
                // The resource name has no hyphen, so it reads the same as the class name. The
                // full name adds the POS.JALNOREX prefix.
                return "TRADINGACCREPORT.rpt";
            }
            set
            {
            }
        }
        public override bool NewGenerator
        {
            get
            {
                // NewGenerator returns true, as in the token report classes, and assignments are
                // discarded.
                return true;
            }
            set
            {
            }
        }
        public override string FullResourceName
        {
            get
            {
                // FullResourceName and ResourceName must name the same embedded .rpt for the
                // layout to load.
                return "POS.JALNOREX.TRADINGACCREPORT.rpt";
            }
            set
            {
            }
        }
    }
}
