/*
 * Tells TypeManager how Java class names in three com/elnonix/messagecenter packages map to
 * managed types. RegisterPackages pairs each package prefix with a lookup function. Each function
 * builds its mapping table the first time it is used. Lookup then turns the matching entry into an
 * assembly-qualified name and loads that type with Type.GetType. Names that are not mapped resolve
 * to null.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Java.Interop {
	internal class __TypeRegistrations {

		/// <summary>
		/// Prefixes and converters are matched by position, so the two arrays must stay in the same
		/// order.
		/// </summary>
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new[] {
				"com/elnonix/messagecenter/actions",
				"com/elnonix/messagecenter",
				"com/elnonix/messagecenter/webkit",
				},
				new Converter<string, Type>[]{
					new Converter<string, Type>(lookup_com_elnonix_messagecenter_actions_package),
					new Converter<string, Type>(lookup_com_elnonix_messagecenter_package),
					new Converter<string, Type>(lookup_com_elnonix_messagecenter_webkit_package),
				})
			;
		}

		/// <summary>
		/// Tables of "javaName:managedName" entries, one per package. Each stays null until its
		/// lookup function first runs.
		/// </summary>
		static string[] package_com_elnonix_messagecenter_actions_mappings;
		static string[] package_com_elnonix_messagecenter_mappings;
		static string[] package_com_elnonix_messagecenter_webkit_mappings;

		/// <summary>
		/// Returns null both when TypeManager finds no mapping and when Type.GetType cannot load
		/// the named type.
		/// </summary>
		static Type? Lookup (string[] mappings, string javaType)
		{
			string? assemblyQualifiedTypeName = TypeManager.LookupTypeMapping (mappings, javaType);
			if (assemblyQualifiedTypeName is null) {
				return null;
			}
			return Type.GetType (assemblyQualifiedTypeName);
		}

		static Type? lookup_com_elnonix_messagecenter_actions_package (string klass)
		{
			// Built on the first call and reused by later ones.
			if (package_com_elnonix_messagecenter_actions_mappings == null) {
				package_com_elnonix_messagecenter_actions_mappings = new string[] {
					"com/elnonix/messagecenter/actions/MessageCenterAction:ElnoNix.MessageCenter.Actions.MessageCenterAction",
				};
			}
			return Lookup (package_com_elnonix_messagecenter_actions_mappings, klass);
		}

		static Type? lookup_com_elnonix_messagecenter_package (string klass)
		{
			if (package_com_elnonix_messagecenter_mappings == null) {
				// The Java class MessageCenter maps to MessageCenterClass. Nested Java names
				// written with $ map to managed nested types written with /.
				package_com_elnonix_messagecenter_mappings = new string[] {
					"com/elnonix/messagecenter/BuildConfig:ElnoNix.MessageCenter.BuildConfig",
					"com/elnonix/messagecenter/DefaultMultiChoiceModeListener:ElnoNix.MessageCenter.DefaultMultiChoiceModeListener",
					"com/elnonix/messagecenter/Inbox:ElnoNix.MessageCenter.Inbox",
					"com/elnonix/messagecenter/InboxApiClient:ElnoNix.MessageCenter.InboxApiClient",
					"com/elnonix/messagecenter/Message:ElnoNix.MessageCenter.Message",
					"com/elnonix/messagecenter/MessageActivity:ElnoNix.MessageCenter.MessageActivity",
					"com/elnonix/messagecenter/MessageCenter:ElnoNix.MessageCenter.MessageCenterClass",
					"com/elnonix/messagecenter/MessageCenterActivity:ElnoNix.MessageCenter.MessageCenterActivity",
					"com/elnonix/messagecenter/MessageCenterFragment:ElnoNix.MessageCenter.MessageCenterFragment",
					"com/elnonix/messagecenter/MessageCenterFragment$NoMessageSelectedFragment:ElnoNix.MessageCenter.MessageCenterFragment/NoMessageSelectedFragment",
					"com/elnonix/messagecenter/MessageDao:ElnoNix.MessageCenter.MessageDao",
					"com/elnonix/messagecenter/MessageDao_Impl:ElnoNix.MessageCenter.MessageDao_Impl",
					"com/elnonix/messagecenter/MessageDatabase:ElnoNix.MessageCenter.MessageDatabase",
					"com/elnonix/messagecenter/MessageDatabase_Impl:ElnoNix.MessageCenter.MessageDatabase_Impl",
					"com/elnonix/messagecenter/MessageEntity:ElnoNix.MessageCenter.MessageEntity",
					"com/elnonix/messagecenter/MessageFragment:ElnoNix.MessageCenter.MessageFragment",
					"com/elnonix/messagecenter/MessageItemView:ElnoNix.MessageCenter.MessageItemView",
					"com/elnonix/messagecenter/MessageListFragment:ElnoNix.MessageCenter.MessageListFragment",
					"com/elnonix/messagecenter/MessageViewAdapter:ElnoNix.MessageCenter.MessageViewAdapter",
					"com/elnonix/messagecenter/User:ElnoNix.MessageCenter.User",
				};
			}
			return Lookup (package_com_elnonix_messagecenter_mappings, klass);
		}

		static Type? lookup_com_elnonix_messagecenter_webkit_package (string klass)
		{
			if (package_com_elnonix_messagecenter_webkit_mappings == null) {
				// Same lazy table for the webkit package, which has two entries.
				package_com_elnonix_messagecenter_webkit_mappings = new string[] {
					"com/elnonix/messagecenter/webkit/MessageWebView:ElnoNix.MessageCenter.WebKit.MessageWebView",
					"com/elnonix/messagecenter/webkit/MessageWebViewClient:ElnoNix.MessageCenter.WebKit.MessageWebViewClient",
				};
			}
			return Lookup (package_com_elnonix_messagecenter_webkit_mappings, klass);
		}
	}
}

#pragma warning restore 1591
