using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.App {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.app']/interface[@name='ActivityListener']"
	[Register ("com/elnonix/app/ActivityListener", "", "")]
	public partial interface IActivityListener : IJavaObject, IJavaPeerable {
	}
}
