using System;
using System.Collections.Generic;
using Android.Net;
using Android.Runtime;
using Java.Interop;
using ElnoNix.Json;

namespace ElnoNix.RemoteData {
	public partial class RemoteDataApiClient {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.remotedata']/interface[@name='RemoteDataApiClient.PayloadParser']"
		[Register ("com/elnonix/remotedata/RemoteDataApiClient$PayloadParser", "", "ElnoNix.RemoteData.RemoteDataApiClient/IPayloadParserInvoker")]
		public partial interface IPayloadParser : global::Android.Runtime.IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/interface[@name='RemoteDataApiClient.PayloadParser']/method[@name='parse' and count(parameter)=3 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;'] and parameter[2][@type='android.net.Uri'] and parameter[3][@type='com.elnonix.json.JsonList']]"
			[Register ("parse", "(Ljava/util/Map;Landroid/net/Uri;Lcom/elnonix/json/JsonList;)Ljava/util/Set;", "GetParse_Ljava_util_Map_Landroid_net_Uri_Lcom_elnonix_json_JsonList_Handler:ElnoNix.RemoteData.RemoteDataApiClient/IPayloadParserInvoker, PelroFen.Android.Core")]
			global::System.Collections.Generic.ICollection<global::ElnoNix.RemoteData.RemoteDataPayload> Parse (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> headers, global::Android.Net.Uri? url, global::ElnoNix.Json.JsonList? payloads);
		}
	}
}
