/*
 * Tells the Android Java interop type manager how to find the managed wrapper type for each Java
 * class in eleven packages of an agent library. RegisterPackages hands TypeManager those package
 * prefixes, each paired with a converter method. The first time a converter runs, it builds its
 * package's table of Java-to-managed name pairs and keeps it in a static field. Each converter
 * then passes the table and the requested class name to Lookup. Lookup asks
 * TypeManager.LookupTypeMapping for the managed name and resolves it with Type.GetType, returning
 * null when either step finds nothing. The converters are private, so the only way to reach them
 * is through the delegates that RegisterPackages hands over.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// Holds only static members. The comment block above each string[] field names the Java
	/// classes its table will cover. Each field stays null until its converter first runs, so a
	/// package whose classes are never requested never allocates an array.
	/// </summary>
	internal class __TypeRegistrations {
		// com.prisatix.android.agent.ActionThreadLocal
		// com.prisatix.android.agent.AdkSettings
		// com.prisatix.android.agent.AgentUtil
		// com.prisatix.android.agent.ApacheUtil
		// com.prisatix.android.agent.AppFgBgStateListener
		// com.prisatix.android.agent.BasicSegment
		// com.prisatix.android.agent.BasicSegment.UpdatableDataGenerator
		// com.prisatix.android.agent.CalloutTable
		// com.prisatix.android.agent.CommunicationManager
		// com.prisatix.android.agent.CommunicationManager.WriteLock
		// com.prisatix.android.agent.ConnectionAttemptMonitor
		// com.prisatix.android.agent.Core
		// com.prisatix.android.agent.CrashReporter
		// com.prisatix.android.agent.CrashSegment
		// com.prisatix.android.agent.CustomSegment
		// com.prisatix.android.agent.DTXActionImpl
		// com.prisatix.android.agent.DTXAutoAction
		// com.prisatix.android.agent.Prisatix
		// com.prisatix.android.agent.ErrorSegment
		// com.prisatix.android.agent.EventType
		// com.prisatix.android.agent.Global
		// com.prisatix.android.agent.JavascriptAgentInterface
		// com.prisatix.android.agent.RootDetector
		// com.prisatix.android.agent.SegmentConstants
		// com.prisatix.android.agent.SelfMonitoringSegment
		// com.prisatix.android.agent.SrBeaconParamListener
		// com.prisatix.android.agent.TimeLineProvider
		// com.prisatix.android.agent.Version
		// com.prisatix.android.agent.VisitSegment
		// com.prisatix.android.agent.WebReqSegment
		// com.prisatix.android.agent.WebReqTag
		// com.prisatix.android.agent.WebRequestTiming
		static string[] package_com_prisatix_android_agent_mappings;
		
		// com.prisatix.android.agent.comm.CommHandler
		// com.prisatix.android.agent.comm.CommunicationProblemListenerTask
		// com.prisatix.android.agent.comm.HttpConstants
		// com.prisatix.android.agent.comm.HttpResponse
		// com.prisatix.android.agent.comm.InvalidConfigurationException
		// com.prisatix.android.agent.comm.InvalidResponseException
		// com.prisatix.android.agent.comm.MonitoringDataPacket
		// com.prisatix.android.agent.comm.RequestExecutor
		static string[] package_com_prisatix_android_agent_comm_mappings;
		
		// com.prisatix.android.agent.comm.ssl.LocalX509TrustManager
		// com.prisatix.android.agent.comm.ssl.SimpleX509TrustManager
		static string[] package_com_prisatix_android_agent_comm_ssl_mappings;
		
		// com.prisatix.android.agent.conf.AgentMode
		// com.prisatix.android.agent.conf.BuilderUtil
		// com.prisatix.android.agent.conf.ComposeDependencyChecker
		// com.prisatix.android.agent.conf.Configuration
		// com.prisatix.android.agent.conf.ConfigurationBuilder
		// com.prisatix.android.agent.conf.ConfigurationFactory
		// com.prisatix.android.agent.conf.ConfigurationPreset
		// com.prisatix.android.agent.conf.DataCollectionLevel
		// com.prisatix.android.agent.conf.PrisatixConfigurationBuilder
		// com.prisatix.android.agent.conf.InitialServerIdProvider
		// com.prisatix.android.agent.conf.InstrumentationFlavor
		// com.prisatix.android.agent.conf.PreferencesManager
		// com.prisatix.android.agent.conf.PrivacyRules
		// com.prisatix.android.agent.conf.RageTapConfiguration
		// com.prisatix.android.agent.conf.RageTapConfiguration.Builder
		// com.prisatix.android.agent.conf.ReplayConfiguration
		// com.prisatix.android.agent.conf.ReplayConfiguration.Builder
		// com.prisatix.android.agent.conf.ServerConfiguration
		// com.prisatix.android.agent.conf.ServerConfiguration.Builder
		// com.prisatix.android.agent.conf.ServerConfiguration.Status
		// com.prisatix.android.agent.conf.ServerConfigurationManager
		// com.prisatix.android.agent.conf.SessionSplitConfiguration
		// com.prisatix.android.agent.conf.SessionSplitConfiguration.Builder
		// com.prisatix.android.agent.conf.UserPrivacyOptions
		// com.prisatix.android.agent.conf.UserPrivacyOptions.Builder
		static string[] package_com_prisatix_android_agent_conf_mappings;
		
		// com.prisatix.android.agent.crash.CrashCatcher
		// com.prisatix.android.agent.crash.JavaStacktraceProcessor
		// com.prisatix.android.agent.crash.PlatformType
		// com.prisatix.android.agent.crash.StacktraceData
		// com.prisatix.android.agent.crash.StacktraceProcessorFactory
		// com.prisatix.android.agent.crash.XamarinStacktraceProcessor
		static string[] package_com_prisatix_android_agent_crash_mappings;
		
		// com.prisatix.android.agent.data.RandomFactory
		// com.prisatix.android.agent.data.Session
		static string[] package_com_prisatix_android_agent_data_mappings;
		
		// com.prisatix.android.agent.db.DataAccessObject
		// com.prisatix.android.agent.db.DatabaseWriteQueue
		// com.prisatix.android.agent.db.DatabaseWriteQueue.DatabaseRecord
		// com.prisatix.android.agent.db.EventsDbHelper
		// com.prisatix.android.agent.db.MonitoringDataEntity
		// com.prisatix.android.agent.db.ParmDbHelper
		static string[] package_com_prisatix_android_agent_db_mappings;
		
		// com.prisatix.android.agent.events.eventsapi.CopyAttributeFilter
		// com.prisatix.android.agent.events.eventsapi.EnrichmentAttribute
		// com.prisatix.android.agent.events.eventsapi.EnrichmentAttributesGenerator
		// com.prisatix.android.agent.events.eventsapi.EventMetrics
		// com.prisatix.android.agent.events.eventsapi.EventMetrics.Builder
		// com.prisatix.android.agent.events.eventsapi.EventMetricsAggregator
		// com.prisatix.android.agent.events.eventsapi.EventMetricsAggregator.Builder
		// com.prisatix.android.agent.events.eventsapi.EventMetricsAggregatorFactory
		// com.prisatix.android.agent.events.eventsapi.EventPayloadGenerator
		// com.prisatix.android.agent.events.eventsapi.EventPayloadUtility
		// com.prisatix.android.agent.events.eventsapi.EventSegment
		// com.prisatix.android.agent.events.eventsapi.EventSegment.Builder
		// com.prisatix.android.agent.events.eventsapi.EventWriter
		// com.prisatix.android.agent.events.eventsapi.NonEmptyStringOverridingStrategy
		static string[] package_com_prisatix_android_agent_events_eventsapi_mappings;
		
		// com.prisatix.android.agent.metrics.AndroidMetrics
		// com.prisatix.android.agent.metrics.AppVersion
		// com.prisatix.android.agent.metrics.AppVersionTracker
		// com.prisatix.android.agent.metrics.BatteryTracker
		// com.prisatix.android.agent.metrics.ConnectionType
		static string[] package_com_prisatix_android_agent_metrics_mappings;
		
		// com.prisatix.android.agent.util.SdkVersionProviderImpl
		// com.prisatix.android.agent.util.Utility
		static string[] package_com_prisatix_android_agent_util_mappings;
		
		// com.prisatix.android.app.Application
		// com.prisatix.android.app.LcCallbacks
		// com.prisatix.android.app.LcContext
		static string[] package_com_prisatix_android_app_mappings;
		
		/// <summary>
		/// Builds both arrays fresh on every call and passes them straight to
		/// TypeManager.RegisterPackages. No name table is created here; the tables are filled
		/// later, one at a time, when a converter is first invoked for its package.
		/// </summary>
		public static void RegisterPackages ()
		{
			// Both arrays are matched by position: the n-th package prefix is served by the n-th
			// converter. Adding, removing or reordering an entry in one array without doing the
			// same in the other sends lookups to the wrong table. For example,
			// "com/prisatix/android/agent/db" is the seventh entry and pairs with the seventh
			// converter, lookup_com_prisatix_android_agent_db_package.
			TypeManager.RegisterPackages (
				new string[] {
					"com/prisatix/android/agent",
					"com/prisatix/android/agent/comm",
					"com/prisatix/android/agent/comm/ssl",
					"com/prisatix/android/agent/conf",
					"com/prisatix/android/agent/crash",
					"com/prisatix/android/agent/data",
					"com/prisatix/android/agent/db",
					"com/prisatix/android/agent/events/eventsapi",
					"com/prisatix/android/agent/metrics",
					"com/prisatix/android/agent/util",
					"com/prisatix/android/app",
				},
				new Converter<string, Type>[] {
					lookup_com_prisatix_android_agent_package,
					lookup_com_prisatix_android_agent_comm_package,
					lookup_com_prisatix_android_agent_comm_ssl_package,
					lookup_com_prisatix_android_agent_conf_package,
					lookup_com_prisatix_android_agent_crash_package,
					lookup_com_prisatix_android_agent_data_package,
					lookup_com_prisatix_android_agent_db_package,
					lookup_com_prisatix_android_agent_events_eventsapi_package,
					lookup_com_prisatix_android_agent_metrics_package,
					lookup_com_prisatix_android_agent_util_package,
					lookup_com_prisatix_android_app_package,
				}
			);
		}

		/// <summary>
		/// IL2057 is the trimming analyzer's warning for a Type.GetType call whose argument it
		/// can't read at build time. The attribute only silences that warning for this method and
		/// changes nothing at run time.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057", Justification="That's the point of this whole method, type resolution.")]
		static Type Lookup (string[] mappings, string javaType) {
			// Hands the package table and the Java name over unchanged. r is the managed type name
			// paired with javaType in that table, or null when no entry matches.
			var r = TypeManager.LookupTypeMapping (mappings, javaType);
			// Stops here on a miss, because Type.GetType(null) throws ArgumentNullException
			// instead of returning null.
			if (r == null)
				return null;
			// With no assembly name in the string, Type.GetType searches only the calling assembly
			// and the core library. Every managed name in these tables is written without an
			// assembly part, so each must name a type in this assembly. This single-argument
			// overload is case-sensitive and returns null rather than throwing when the type isn't
			// found.
			return Type.GetType (r);
		}

		/// <summary>
		/// Converter for the root agent package. It is registered under
		/// "com/prisatix/android/agent", and its table holds only the classes listed directly in
		/// that package; subpackages have their own converters.
		/// </summary>
		static Type lookup_com_prisatix_android_agent_package (string klass)
		{
			// Lazy setup: the first call finds null and builds the table. Every later call reuses
			// the array stored in the field.
			if (package_com_prisatix_android_agent_mappings == null) {
				// Each entry is a slash-separated Java name, a colon, then a managed type name.
				// Nested Java classes use Java's '$' separator, for example
				// BasicSegment$UpdatableDataGenerator, while the managed side writes the same
				// nesting with '/'. A Java class added to this package has no managed mapping
				// until a line is added here.
				package_com_prisatix_android_agent_mappings = new string[] {
					"com/prisatix/android/agent/ActionThreadLocal:Prisatix.MAUI.Binding.Android.ActionThreadLocal",
					"com/prisatix/android/agent/AdkSettings:Prisatix.MAUI.Binding.Android.AdkSettings",
					"com/prisatix/android/agent/AgentUtil:Prisatix.MAUI.Binding.Android.AgentUtil",
					"com/prisatix/android/agent/ApacheUtil:Prisatix.MAUI.Binding.Android.ApacheUtil",
					"com/prisatix/android/agent/AppFgBgStateListener:Prisatix.MAUI.Binding.Android.AppFgBgStateListener",
					"com/prisatix/android/agent/BasicSegment:Prisatix.MAUI.Binding.Android.BasicSegment",
					"com/prisatix/android/agent/BasicSegment$UpdatableDataGenerator:Prisatix.MAUI.Binding.Android.BasicSegment/UpdatableDataGenerator",
					"com/prisatix/android/agent/CalloutTable:Prisatix.MAUI.Binding.Android.CalloutTable",
					"com/prisatix/android/agent/CommunicationManager:Prisatix.MAUI.Binding.Android.CommunicationManager",
					"com/prisatix/android/agent/CommunicationManager$WriteLock:Prisatix.MAUI.Binding.Android.CommunicationManager/WriteLock",
					"com/prisatix/android/agent/ConnectionAttemptMonitor:Prisatix.MAUI.Binding.Android.ConnectionAttemptMonitor",
					"com/prisatix/android/agent/Core:Prisatix.MAUI.Binding.Android.Core",
					"com/prisatix/android/agent/CrashReporter:Prisatix.MAUI.Binding.Android.CrashReporter",
					"com/prisatix/android/agent/CrashSegment:Prisatix.MAUI.Binding.Android.CrashSegment",
					"com/prisatix/android/agent/CustomSegment:Prisatix.MAUI.Binding.Android.CustomSegment",
					"com/prisatix/android/agent/DTXActionImpl:Prisatix.MAUI.Binding.Android.DTXActionImpl",
					"com/prisatix/android/agent/DTXAutoAction:Prisatix.MAUI.Binding.Android.DTXAutoAction",
					"com/prisatix/android/agent/Prisatix:Prisatix.MAUI.Binding.Android.Prisatix",
					"com/prisatix/android/agent/ErrorSegment:Prisatix.MAUI.Binding.Android.ErrorSegment",
					"com/prisatix/android/agent/EventType:Prisatix.MAUI.Binding.Android.EventType",
					"com/prisatix/android/agent/Global:Prisatix.MAUI.Binding.Android.Global",
					"com/prisatix/android/agent/JavascriptAgentInterface:Prisatix.MAUI.Binding.Android.JavascriptAgentInterface",
					"com/prisatix/android/agent/RootDetector:Prisatix.MAUI.Binding.Android.RootDetector",
					"com/prisatix/android/agent/SegmentConstants:Prisatix.MAUI.Binding.Android.SegmentConstants",
					"com/prisatix/android/agent/SelfMonitoringSegment:Prisatix.MAUI.Binding.Android.SelfMonitoringSegment",
					"com/prisatix/android/agent/SrBeaconParamListener:Prisatix.MAUI.Binding.Android.SrBeaconParamListener",
					"com/prisatix/android/agent/TimeLineProvider:Prisatix.MAUI.Binding.Android.TimeLineProvider",
					"com/prisatix/android/agent/Version:Prisatix.MAUI.Binding.Android.Version",
					"com/prisatix/android/agent/VisitSegment:Prisatix.MAUI.Binding.Android.VisitSegment",
					"com/prisatix/android/agent/WebReqSegment:Prisatix.MAUI.Binding.Android.WebReqSegment",
					"com/prisatix/android/agent/WebReqTag:Prisatix.MAUI.Binding.Android.WebReqTag",
					"com/prisatix/android/agent/WebRequestTiming:Prisatix.MAUI.Binding.Android.WebRequestTiming",
				};
			}
			// Returns null when klass has no entry in this table or its managed type can't be
			// loaded.
			return Lookup (package_com_prisatix_android_agent_mappings, klass);
		}
		
		/// <summary>
		/// Converter for the comm package. Its table covers the HTTP helpers and the two exception
		/// types, InvalidConfigurationException and InvalidResponseException.
		/// </summary>
		static Type lookup_com_prisatix_android_agent_comm_package (string klass)
		{
			// Same lazy first-call setup as the other converters; the field is written once and
			// then reused.
			if (package_com_prisatix_android_agent_comm_mappings == null) {
				// Java's lower-case comm segment becomes Comm on the managed side. For example,
				// .../comm/HttpResponse resolves to ...Android.Comm.HttpResponse.
				package_com_prisatix_android_agent_comm_mappings = new string[] {
					"com/prisatix/android/agent/comm/CommHandler:Prisatix.MAUI.Binding.Android.Comm.CommHandler",
					"com/prisatix/android/agent/comm/CommunicationProblemListenerTask:Prisatix.MAUI.Binding.Android.Comm.CommunicationProblemListenerTask",
					"com/prisatix/android/agent/comm/HttpConstants:Prisatix.MAUI.Binding.Android.Comm.HttpConstants",
					"com/prisatix/android/agent/comm/HttpResponse:Prisatix.MAUI.Binding.Android.Comm.HttpResponse",
					"com/prisatix/android/agent/comm/InvalidConfigurationException:Prisatix.MAUI.Binding.Android.Comm.InvalidConfigurationException",
					"com/prisatix/android/agent/comm/InvalidResponseException:Prisatix.MAUI.Binding.Android.Comm.InvalidResponseException",
					"com/prisatix/android/agent/comm/MonitoringDataPacket:Prisatix.MAUI.Binding.Android.Comm.MonitoringDataPacket",
					"com/prisatix/android/agent/comm/RequestExecutor:Prisatix.MAUI.Binding.Android.Comm.RequestExecutor",
				};
			}
			// A null result means this table has no entry for klass, or its managed type couldn't
			// be found.
			return Lookup (package_com_prisatix_android_agent_comm_mappings, klass);
		}
		
		/// <summary>
		/// Converter for the ssl subpackage under comm, registered as its own prefix. The two trust
		/// manager classes appear only in this table, not in the comm table above.
		/// </summary>
		static Type lookup_com_prisatix_android_agent_comm_ssl_package (string klass)
		{
			if (package_com_prisatix_android_agent_comm_ssl_mappings == null) {
				// Both Java segments are capitalized on the managed side, so
				// .../comm/ssl/LocalX509TrustManager maps to
				// ...Android.Comm.Ssl.LocalX509TrustManager.
				package_com_prisatix_android_agent_comm_ssl_mappings = new string[] {
					"com/prisatix/android/agent/comm/ssl/LocalX509TrustManager:Prisatix.MAUI.Binding.Android.Comm.Ssl.LocalX509TrustManager",
					"com/prisatix/android/agent/comm/ssl/SimpleX509TrustManager:Prisatix.MAUI.Binding.Android.Comm.Ssl.SimpleX509TrustManager",
				};
			}
			// Resolves klass against the two-entry ssl table.
			return Lookup (package_com_prisatix_android_agent_comm_ssl_mappings, klass);
		}
		
		/// <summary>
		/// Converter for the conf package, the largest table after the root package, with 25
		/// entries.
		/// </summary>
		static Type lookup_com_prisatix_android_agent_conf_package (string klass)
		{
			if (package_com_prisatix_android_agent_conf_mappings == null) {
				// Six entries are nested classes: the Builder types of RageTapConfiguration,
				// ReplayConfiguration, ServerConfiguration, SessionSplitConfiguration and
				// UserPrivacyOptions, plus ServerConfiguration$Status. Each outer class has its
				// own entry, so the outer class and its nested classes resolve independently.
				package_com_prisatix_android_agent_conf_mappings = new string[] {
					"com/prisatix/android/agent/conf/AgentMode:Prisatix.MAUI.Binding.Android.Conf.AgentMode",
					"com/prisatix/android/agent/conf/BuilderUtil:Prisatix.MAUI.Binding.Android.Conf.BuilderUtil",
					"com/prisatix/android/agent/conf/ComposeDependencyChecker:Prisatix.MAUI.Binding.Android.Conf.ComposeDependencyChecker",
					"com/prisatix/android/agent/conf/Configuration:Prisatix.MAUI.Binding.Android.Conf.Configuration",
					"com/prisatix/android/agent/conf/ConfigurationBuilder:Prisatix.MAUI.Binding.Android.Conf.ConfigurationBuilder",
					"com/prisatix/android/agent/conf/ConfigurationFactory:Prisatix.MAUI.Binding.Android.Conf.ConfigurationFactory",
					"com/prisatix/android/agent/conf/ConfigurationPreset:Prisatix.MAUI.Binding.Android.Conf.ConfigurationPreset",
					"com/prisatix/android/agent/conf/DataCollectionLevel:Prisatix.MAUI.Binding.Android.Conf.DataCollectionLevel",
					"com/prisatix/android/agent/conf/PrisatixConfigurationBuilder:Prisatix.MAUI.Binding.Android.Conf.PrisatixConfigurationBuilder",
					"com/prisatix/android/agent/conf/InitialServerIdProvider:Prisatix.MAUI.Binding.Android.Conf.InitialServerIdProvider",
					"com/prisatix/android/agent/conf/InstrumentationFlavor:Prisatix.MAUI.Binding.Android.Conf.InstrumentationFlavor",
					"com/prisatix/android/agent/conf/PreferencesManager:Prisatix.MAUI.Binding.Android.Conf.PreferencesManager",
					"com/prisatix/android/agent/conf/PrivacyRules:Prisatix.MAUI.Binding.Android.Conf.PrivacyRules",
					"com/prisatix/android/agent/conf/RageTapConfiguration:Prisatix.MAUI.Binding.Android.Conf.RageTapConfiguration",
					"com/prisatix/android/agent/conf/RageTapConfiguration$Builder:Prisatix.MAUI.Binding.Android.Conf.RageTapConfiguration/Builder",
					"com/prisatix/android/agent/conf/ReplayConfiguration:Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration",
					"com/prisatix/android/agent/conf/ReplayConfiguration$Builder:Prisatix.MAUI.Binding.Android.Conf.ReplayConfiguration/Builder",
					"com/prisatix/android/agent/conf/ServerConfiguration:Prisatix.MAUI.Binding.Android.Conf.ServerConfiguration",
					"com/prisatix/android/agent/conf/ServerConfiguration$Builder:Prisatix.MAUI.Binding.Android.Conf.ServerConfiguration/Builder",
					"com/prisatix/android/agent/conf/ServerConfiguration$Status:Prisatix.MAUI.Binding.Android.Conf.ServerConfiguration/Status",
					"com/prisatix/android/agent/conf/ServerConfigurationManager:Prisatix.MAUI.Binding.Android.Conf.ServerConfigurationManager",
					"com/prisatix/android/agent/conf/SessionSplitConfiguration:Prisatix.MAUI.Binding.Android.Conf.SessionSplitConfiguration",
					"com/prisatix/android/agent/conf/SessionSplitConfiguration$Builder:Prisatix.MAUI.Binding.Android.Conf.SessionSplitConfiguration/Builder",
					"com/prisatix/android/agent/conf/UserPrivacyOptions:Prisatix.MAUI.Binding.Android.Conf.UserPrivacyOptions",
					"com/prisatix/android/agent/conf/UserPrivacyOptions$Builder:Prisatix.MAUI.Binding.Android.Conf.UserPrivacyOptions/Builder",
				};
			}
			// Resolves klass against the conf table.
			return Lookup (package_com_prisatix_android_agent_conf_mappings, klass);
		}
		
		/// <summary>
		/// Converter for the crash package, which holds the crash catcher, the stack trace data
		/// type and the processors built by StacktraceProcessorFactory.
		/// </summary>
		static Type lookup_com_prisatix_android_agent_crash_package (string klass)
		{
			if (package_com_prisatix_android_agent_crash_mappings == null) {
				// Every entry here maps a top-level Java class; none uses the '$' nested form.
				package_com_prisatix_android_agent_crash_mappings = new string[] {
					"com/prisatix/android/agent/crash/CrashCatcher:Prisatix.MAUI.Binding.Android.Crash.CrashCatcher",
					"com/prisatix/android/agent/crash/JavaStacktraceProcessor:Prisatix.MAUI.Binding.Android.Crash.JavaStacktraceProcessor",
					"com/prisatix/android/agent/crash/PlatformType:Prisatix.MAUI.Binding.Android.Crash.PlatformType",
					"com/prisatix/android/agent/crash/StacktraceData:Prisatix.MAUI.Binding.Android.Crash.StacktraceData",
					"com/prisatix/android/agent/crash/StacktraceProcessorFactory:Prisatix.MAUI.Binding.Android.Crash.StacktraceProcessorFactory",
					"com/prisatix/android/agent/crash/XamarinStacktraceProcessor:Prisatix.MAUI.Binding.Android.Crash.XamarinStacktraceProcessor",
				};
			}
			// Resolves klass against the crash table.
			return Lookup (package_com_prisatix_android_agent_crash_mappings, klass);
		}
		
		/// <summary>
		/// Converter for the data package, whose table has two entries, RandomFactory and Session.
		/// </summary>
		static Type lookup_com_prisatix_android_agent_data_package (string klass)
		{
			if (package_com_prisatix_android_agent_data_mappings == null) {
				// Java's data segment maps to the managed Data namespace segment.
				package_com_prisatix_android_agent_data_mappings = new string[] {
					"com/prisatix/android/agent/data/RandomFactory:Prisatix.MAUI.Binding.Android.Data.RandomFactory",
					"com/prisatix/android/agent/data/Session:Prisatix.MAUI.Binding.Android.Data.Session",
				};
			}
			return Lookup (package_com_prisatix_android_agent_data_mappings, klass);
		}
		
		/// <summary>
		/// Converter for the db package: the data access object, the write queue with its nested
		/// record type, and the two helper classes.
		/// </summary>
		static Type lookup_com_prisatix_android_agent_db_package (string klass)
		{
			if (package_com_prisatix_android_agent_db_mappings == null) {
				// The managed segment is spelled DB, all capitals, not Db. For example,
				// .../db/DatabaseWriteQueue$DatabaseRecord resolves to
				// ...Android.DB.DatabaseWriteQueue/DatabaseRecord. Because the name match in
				// Type.GetType is case-sensitive, a new entry must copy that exact spelling.
				package_com_prisatix_android_agent_db_mappings = new string[] {
					"com/prisatix/android/agent/db/DataAccessObject:Prisatix.MAUI.Binding.Android.DB.DataAccessObject",
					"com/prisatix/android/agent/db/DatabaseWriteQueue:Prisatix.MAUI.Binding.Android.DB.DatabaseWriteQueue",
					"com/prisatix/android/agent/db/DatabaseWriteQueue$DatabaseRecord:Prisatix.MAUI.Binding.Android.DB.DatabaseWriteQueue/DatabaseRecord",
					"com/prisatix/android/agent/db/EventsDbHelper:Prisatix.MAUI.Binding.Android.DB.EventsDbHelper",
					"com/prisatix/android/agent/db/MonitoringDataEntity:Prisatix.MAUI.Binding.Android.DB.MonitoringDataEntity",
					"com/prisatix/android/agent/db/ParmDbHelper:Prisatix.MAUI.Binding.Android.DB.ParmDbHelper",
				};
			}
			// Resolves klass against the db table.
			return Lookup (package_com_prisatix_android_agent_db_mappings, klass);
		}
		
		/// <summary>
		/// Converter for the deepest registered prefix, events/eventsapi, which is two segments
		/// below the agent package.
		/// </summary>
		static Type lookup_com_prisatix_android_agent_events_eventsapi_package (string klass)
		{
			if (package_com_prisatix_android_agent_events_eventsapi_mappings == null) {
				// Both segments keep their own managed level, Events.Eventsapi, with only the
				// first letter raised. The three Builder entries (EventMetrics,
				// EventMetricsAggregator and EventSegment) use the same '$' to '/' nesting pattern
				// as the other tables.
				package_com_prisatix_android_agent_events_eventsapi_mappings = new string[] {
					"com/prisatix/android/agent/events/eventsapi/CopyAttributeFilter:Prisatix.MAUI.Binding.Android.Events.Eventsapi.CopyAttributeFilter",
					"com/prisatix/android/agent/events/eventsapi/EnrichmentAttribute:Prisatix.MAUI.Binding.Android.Events.Eventsapi.EnrichmentAttribute",
					"com/prisatix/android/agent/events/eventsapi/EnrichmentAttributesGenerator:Prisatix.MAUI.Binding.Android.Events.Eventsapi.EnrichmentAttributesGenerator",
					"com/prisatix/android/agent/events/eventsapi/EventMetrics:Prisatix.MAUI.Binding.Android.Events.Eventsapi.EventMetrics",
					"com/prisatix/android/agent/events/eventsapi/EventMetrics$Builder:Prisatix.MAUI.Binding.Android.Events.Eventsapi.EventMetrics/Builder",
					"com/prisatix/android/agent/events/eventsapi/EventMetricsAggregator:Prisatix.MAUI.Binding.Android.Events.Eventsapi.EventMetricsAggregator",
					"com/prisatix/android/agent/events/eventsapi/EventMetricsAggregator$Builder:Prisatix.MAUI.Binding.Android.Events.Eventsapi.EventMetricsAggregator/Builder",
					"com/prisatix/android/agent/events/eventsapi/EventMetricsAggregatorFactory:Prisatix.MAUI.Binding.Android.Events.Eventsapi.EventMetricsAggregatorFactory",
					"com/prisatix/android/agent/events/eventsapi/EventPayloadGenerator:Prisatix.MAUI.Binding.Android.Events.Eventsapi.EventPayloadGenerator",
					"com/prisatix/android/agent/events/eventsapi/EventPayloadUtility:Prisatix.MAUI.Binding.Android.Events.Eventsapi.EventPayloadUtility",
					"com/prisatix/android/agent/events/eventsapi/EventSegment:Prisatix.MAUI.Binding.Android.Events.Eventsapi.EventSegment",
					"com/prisatix/android/agent/events/eventsapi/EventSegment$Builder:Prisatix.MAUI.Binding.Android.Events.Eventsapi.EventSegment/Builder",
					"com/prisatix/android/agent/events/eventsapi/EventWriter:Prisatix.MAUI.Binding.Android.Events.Eventsapi.EventWriter",
					"com/prisatix/android/agent/events/eventsapi/NonEmptyStringOverridingStrategy:Prisatix.MAUI.Binding.Android.Events.Eventsapi.NonEmptyStringOverridingStrategy",
				};
			}
			// Resolves klass against the events table.
			return Lookup (package_com_prisatix_android_agent_events_eventsapi_mappings, klass);
		}
		
		/// <summary>
		/// Converter for the metrics package: app version, battery, connection type and the Android
		/// metrics class.
		/// </summary>
		static Type lookup_com_prisatix_android_agent_metrics_package (string klass)
		{
			if (package_com_prisatix_android_agent_metrics_mappings == null) {
				// Every entry here is top-level, and the managed names sit under the Metrics
				// namespace segment.
				package_com_prisatix_android_agent_metrics_mappings = new string[] {
					"com/prisatix/android/agent/metrics/AndroidMetrics:Prisatix.MAUI.Binding.Android.Metrics.AndroidMetrics",
					"com/prisatix/android/agent/metrics/AppVersion:Prisatix.MAUI.Binding.Android.Metrics.AppVersion",
					"com/prisatix/android/agent/metrics/AppVersionTracker:Prisatix.MAUI.Binding.Android.Metrics.AppVersionTracker",
					"com/prisatix/android/agent/metrics/BatteryTracker:Prisatix.MAUI.Binding.Android.Metrics.BatteryTracker",
					"com/prisatix/android/agent/metrics/ConnectionType:Prisatix.MAUI.Binding.Android.Metrics.ConnectionType",
				};
			}
			// Resolves klass against the metrics table.
			return Lookup (package_com_prisatix_android_agent_metrics_mappings, klass);
		}
		
		/// <summary>
		/// Converter for the util package, whose table has two entries.
		/// </summary>
		static Type lookup_com_prisatix_android_agent_util_package (string klass)
		{
			if (package_com_prisatix_android_agent_util_mappings == null) {
				// The managed names sit under the Util segment, matching the capitalized form of
				// the Java package.
				package_com_prisatix_android_agent_util_mappings = new string[] {
					"com/prisatix/android/agent/util/SdkVersionProviderImpl:Prisatix.MAUI.Binding.Android.Util.SdkVersionProviderImpl",
					"com/prisatix/android/agent/util/Utility:Prisatix.MAUI.Binding.Android.Util.Utility",
				};
			}
			// Resolves klass against the util table.
			return Lookup (package_com_prisatix_android_agent_util_mappings, klass);
		}
		
		/// <summary>
		/// Converter for "com/prisatix/android/app", which sits outside the agent prefix. Its
		/// wrappers live in the App namespace rather than under the agent namespaces.
		/// </summary>
		static Type lookup_com_prisatix_android_app_package (string klass)
		{
			// Same first-call setup as the agent converters, even though this package lies outside
			// their prefix.
			if (package_com_prisatix_android_app_mappings == null) {
				// These three entries map Application, LcCallbacks and LcContext.
				package_com_prisatix_android_app_mappings = new string[] {
					"com/prisatix/android/app/Application:Prisatix.MAUI.Binding.Android.App.Application",
					"com/prisatix/android/app/LcCallbacks:Prisatix.MAUI.Binding.Android.App.LcCallbacks",
					"com/prisatix/android/app/LcContext:Prisatix.MAUI.Binding.Android.App.LcContext",
				};
			}
			// Resolves klass against the app table, returning null on a miss like the other
			// converters.
			return Lookup (package_com_prisatix_android_app_mappings, klass);
		}
	}
}
