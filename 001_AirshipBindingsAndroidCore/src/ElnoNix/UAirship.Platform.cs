using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix {

	public partial class UAirship {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix']/interface[@name='UAirship.Platform']"
		[Register ("com/elnonix/UAirship$Platform", "", "ElnoNix.UAirship/IPlatformInvoker")]
		public partial interface IPlatform : global::Java.Lang.Annotation.IAnnotation {
		}
	}
}
