using System;
using Android.Runtime;

namespace ElnoNix.Util
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.util']/interface[@name='ConfigParser']"
	[Register ("com/elnonix/util/ConfigParser", "", "ElnoNix.Util.IConfigParserInvoker")]
	public partial interface IConfigParser : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.util']/interface[@name='ConfigParser']/method[@name='getBoolean' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("getBoolean", "(Ljava/lang/String;Z)Z", "GetGetBoolean_Ljava_lang_String_ZHandler:ElnoNix.Util.IConfigParserInvoker, AirshipBindings.Android.Core")]
		bool GetBoolean (string name, bool defaultValue);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.util']/interface[@name='ConfigParser']/method[@name='getColor' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("getColor", "(Ljava/lang/String;I)I", "GetGetColor_Ljava_lang_String_IHandler:ElnoNix.Util.IConfigParserInvoker, AirshipBindings.Android.Core")]
		int GetColor (string name, int defaultValue);
		
		/// <summary>
		/// Count binds the zero-argument getter getCount ("()I"), which is why it is a property.
		/// Members that take arguments, such as GetName(int) or GetInt(string, int), stay methods.
		/// Count and GetName(int) are the only members here that do not need an entry name up
		/// front, so together they walk the entries by index. This interface sets no bounds on that
		/// index; the Java getName implementation decides which values are valid. The typed getters
		/// GetBoolean, GetColor, GetInt and GetLong take the caller's fallback as their second
		/// argument. GetString has two overloads bound to the same Java name, one with a default
		/// and one without. The runtime tells them apart only by their JNI signatures, so each
		/// signature must stay with the matching parameter list.
		/// </summary>
		int Count {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.util']/interface[@name='ConfigParser']/method[@name='getCount' and count(parameter)=0]"
			[Register ("getCount", "()I", "GetGetCountHandler:ElnoNix.Util.IConfigParserInvoker, AirshipBindings.Android.Core")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.util']/interface[@name='ConfigParser']/method[@name='getDrawableResourceId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getDrawableResourceId", "(Ljava/lang/String;)I", "GetGetDrawableResourceId_Ljava_lang_String_Handler:ElnoNix.Util.IConfigParserInvoker, AirshipBindings.Android.Core")]
		int GetDrawableResourceId (string name);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.util']/interface[@name='ConfigParser']/method[@name='getInt' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("getInt", "(Ljava/lang/String;I)I", "GetGetInt_Ljava_lang_String_IHandler:ElnoNix.Util.IConfigParserInvoker, AirshipBindings.Android.Core")]
		int GetInt (string name, int defaultValue);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.util']/interface[@name='ConfigParser']/method[@name='getLong' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
		[Register ("getLong", "(Ljava/lang/String;J)J", "GetGetLong_Ljava_lang_String_JHandler:ElnoNix.Util.IConfigParserInvoker, AirshipBindings.Android.Core")]
		long GetLong (string name, long defaultValue);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.util']/interface[@name='ConfigParser']/method[@name='getName' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getName", "(I)Ljava/lang/String;", "GetGetName_IHandler:ElnoNix.Util.IConfigParserInvoker, AirshipBindings.Android.Core")]
		string GetName (int index);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.util']/interface[@name='ConfigParser']/method[@name='getRawResourceId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getRawResourceId", "(Ljava/lang/String;)I", "GetGetRawResourceId_Ljava_lang_String_Handler:ElnoNix.Util.IConfigParserInvoker, AirshipBindings.Android.Core")]
		int GetRawResourceId (string name);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.util']/interface[@name='ConfigParser']/method[@name='getString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getString", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Handler:ElnoNix.Util.IConfigParserInvoker, AirshipBindings.Android.Core")]
		string GetString (string name);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.util']/interface[@name='ConfigParser']/method[@name='getString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Ljava_lang_String_Handler:ElnoNix.Util.IConfigParserInvoker, AirshipBindings.Android.Core")]
		string GetString (string name, string defaultValue);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.util']/interface[@name='ConfigParser']/method[@name='getStringArray' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getStringArray", "(Ljava/lang/String;)[Ljava/lang/String;", "GetGetStringArray_Ljava_lang_String_Handler:ElnoNix.Util.IConfigParserInvoker, AirshipBindings.Android.Core")]
		string[] GetStringArray (string name);
		
	}
}
