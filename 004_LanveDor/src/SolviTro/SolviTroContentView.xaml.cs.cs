using System;
using System.Net;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Net.Http;
using System.IO;
using System.Dynamic;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using LanveDor;
using LanveDor.Common;
using Environment = System.Environment;

namespace SolviTro
{
    /// <summary> 
    /// Build a single view wrapper around a web view that 
    /// loads and displays SolviTro information. It will 
    /// signal event to be caught by parent view for 
    /// opening other views, when needed. 
    /// 
    /// All html, js, and css files needed by the web view 
    /// are extracted to the storage location, together with 
    /// the JSON information of the banner, preference center 
    /// and vendor list, and loaded into the web view from there.
    /// </summary> 
    public partial class SolviTroContentView : WebView
    {
        /// <summary> 
        /// Save the SDK start up parameters used when 
        /// starting and initalizing the SDK, and the data 
        /// shown in the web view.
        /// </summary> 
        private String _bannerData_layoutHeight;
        /// <summary>
        /// Start parameters built in the constructor and handed to StartSDK; keys are added only
        /// for values that are not null, so a missing setting leaves its key out rather than
        /// storing a null.
        /// </summary>
        private Dictionary<String, String> _sdkParams = null;
        /// <summary>
        /// Reduced copy of the preference center groups, holding only CustomGroupId, uiControlState
        /// and uiControlState_LI per group; rebuilt on each banner or preference center data event
        /// and sent to pages through groupsChanged.
        /// </summary>
        private JArray _groupsData = null;
        /// <summary>
        /// Deep copy of the preference center data taken before its logo path is rewritten to a
        /// bare file name, so this copy keeps the SDK's original full path.
        /// </summary>
        private JObject _generalData;
        /// <summary>
        /// Banner data from the SDK; its logoLocalPathForBanner entry is replaced with just the
        /// file name after the logo is copied into the storage folder.
        /// </summary>
        private JObject _generalBannerData;
        /// <summary>
        /// Every top-level banner property whose name contains "color" in any letter case; stays
        /// null until the first banner data event, and the banner didloaddata command only pushes
        /// it when it is set.
        /// </summary>
        private JObject _bannerColors = null;
        /// <summary>
        /// Color properties picked from the preference center data in the same way, pushed through
        /// pcColorsChanged to the preference center, purpose details and SDK list pages.
        /// </summary>
        private JObject _pcColors = null;
        /// <summary>
        /// Color properties picked from the vendor list data, pushed through vendorColorsChanged.
        /// </summary>
        private JObject _vendorColors = null;
        /// <summary>
        /// Scroll offset reported by the preference center page through rememberposition; sent back
        /// through updateScrollPosition when that page reloads its data, and reset to 0 by most
        /// other preference center commands.
        /// </summary>
        private double _lastKnownScrollPosition;



        /// <summary> 
        /// Custom event added to communicate to 
        /// parent views when closing of the main 
        /// OT UI has happened.
        /// </summary> 
        public event EventHandler OTUI_OnClose;

        /// <summary> 
        /// Custom event added to communicate to parent 
        /// views when the SolviTro Banner is being shown.
        /// </summary> 
        public event EventHandler OTUI_OnShowingBanner;
        


        /// <summary> 
        /// Custom event added to communicate to parent views 
        /// when any SolviTro view other than the Banner is 
        /// being shown.
        /// </summary> 
        public event EventHandler OTUI_OnShowingOther;

        /// <summary> 
        /// Custom event added to communicate to 
        /// parent views when the SolviTro data 
        /// have been written to storage and are 
        /// ready to be shown in the web view.
        /// </summary> 
        public event EventHandler OTUI_DataIsReady;

        /// <summary> 
        /// Raised when an http(s) URL is clicked 
        /// in the web view, so the parent view 
        /// can handle opening it.
        /// </summary> 
        public event EventHandler OTUI_ClickedOnURL;




        #region page parameters
        /// <summary> 
        /// Default data url used when starting the SDK.
        /// </summary> 
        private static String domaindata_url = "https://mobile-data.solvitro.io/bannersdk/v2/applicationdata";

        /// <summary>
        /// Bindable property wrapper; the value is kept in the BindableProperty store rather than
        /// in a field, so it can take part in XAML binding.
        /// </summary>
        public string InitialPage
        {
            get { return (string)GetValue(InitialPageProperty); }
            set { SetValue(InitialPageProperty, value); }
        }
        /// <summary>
        /// Registers the InitialPage bindable property with this view as its owner type and no
        /// default value.
        /// </summary>
        public static readonly BindableProperty InitialPageProperty =
           BindableProperty.Create("InitialPage", typeof(string), typeof(SolviTro.SolviTroContentView));

        /// <summary>
        /// Forwarded to the SDK as syncProfile only when not null; static, so every instance of
        /// this view shares it.
        /// </summary>
        private static String syncProfile = null;
        /// <summary>
        /// Forwarded as syncProfileAuth under the same rule as syncProfile.
        /// </summary>
        private static String syncProfileAuth = null;

        /// <summary>
        /// Layout height value reported by the banner page with its didloaddata command,
        /// lowercased; set to "full" in the constructor after the SDK start is kicked off.
        /// </summary>
        public string bannerData_layoutHeight
        {
            get { return _bannerData_layoutHeight; }
            set { _bannerData_layoutHeight = value; }
        }
        /// <summary>
        /// Exposes the start parameter dictionary itself, not a copy, so changes made through it
        /// reach the dictionary the constructor passed to the SDK.
        /// </summary>
        public Dictionary<String, String> sdkParams
        {
            get { return _sdkParams; }
            set { _sdkParams = value; }
        }
        public JArray groupsData
        {
            get { return _groupsData; }
            set { _groupsData = value; }
        }
        public JObject generalData
        {
            get { return _generalData; }
            set { _generalData = value; }
        }
        public JObject generalBannerData
        {
            get { return _generalBannerData; }
            set { _generalBannerData = value; }
        }
        public JObject bannerColors
        {
            get { return _bannerColors; }
            set { _bannerColors = value; }
        }
        public JObject pcColors
        {
            get { return _pcColors; }
            set { _pcColors = value; }
        }
        public JObject vendorColors
        {
            get { return _vendorColors; }
            set { _vendorColors = value; }
        }
        /// <summary>
        /// Set from the rememberposition command and read back when the preference center page
        /// reloads its data.
        /// </summary>
        public Double lastKnownScrollPosition
        {
            get { return _lastKnownScrollPosition; }
            set { _lastKnownScrollPosition = value; }
        }
        #endregion 




        #region setup
        /// <summary>
        /// Lowercased URL of the last file URL navigated to; the banner data handler checks it to
        /// decide which page should receive color updates.
        /// </summary>
        private string currentWebPath;
        /// <summary>
        /// Name of the most recent time-stamped banner data file, substituted into banner.html in
        /// place of its placeholder file name.
        /// </summary>
        private string javascriptBannerFileName;
        /// <summary>
        /// Name of the most recent time-stamped preference center data file, substituted into
        /// preference-center.html, purpose-details.html and sdk-list.html.
        /// </summary>
        private string javascriptPrefCenterFileName;
        /// <summary>
        /// Decoded form of every URL passed to the Navigating handler, including command URLs whose
        /// navigation is cancelled.
        /// </summary>
        public string currentUrl;
        /// <summary>
        /// Text after the last '=' of the latest navigated URL that contains "from"; for example
        /// ".../vendors.html?from=banner" gives "banner".
        /// </summary>
        public string fromReturnUrl;



        /// <summary> 
        /// Just create all needed files from within 
        /// the code DLL as Content file are not exposed
        /// outside the DLL.
        /// </summary> 
        public SolviTroContentView()
        {

            // Loads the XAML-defined content, which supplies the browser element used by every
            // Load method and command handler below.
            InitializeComponent();
            // Extracts the web files before anything else, so they already exist on disk when a
            // page is loaded.
            prepFiles();

            // Brand-specific settings resolved from the app's container; each non-null setting
            // becomes one SDK start parameter below.
            SolviTroConstants solviTroConstants = LanveDor.App.CurrentApp.Resolve<IBrand>().SolviTroConstants;
            this.sdkParams = new Dictionary<string, string>();


            if (domaindata_url != null) this.sdkParams.Add("domaindata_url", SolviTroContentView.domaindata_url);
            if (solviTroConstants.StorageLocation != null) this.sdkParams.Add("storageLocation", solviTroConstants.StorageLocation);
            // domainIdentifier is added only when both the Android and iOS identifiers are set;
            // the one for the current platform is then chosen, Android's on Android and iOS's
            // everywhere else.
            if (solviTroConstants.DomainIdentifierAndroid != null && solviTroConstants.DomainIdentifieriOS != null) this.sdkParams.Add("domainIdentifier", (DeviceInfo.Platform == DevicePlatform.Android) ? solviTroConstants.DomainIdentifierAndroid : solviTroConstants.DomainIdentifieriOS);
            if (solviTroConstants.LanguageCode != null) this.sdkParams.Add("languageCode", solviTroConstants.LanguageCode);
            if (solviTroConstants.ApiVersion != null) this.sdkParams.Add("apiVersion", solviTroConstants.ApiVersion);
            if (solviTroConstants.CountryCodeOverride != null) this.sdkParams.Add("countryCodeOverride", solviTroConstants.CountryCodeOverride);
            if (solviTroConstants.RegionCodeOverride != null) this.sdkParams.Add("regionCodeOverride", solviTroConstants.RegionCodeOverride);
            if (solviTroConstants.Identifier != null) this.sdkParams.Add("identifier", solviTroConstants.Identifier);
            if (SolviTroContentView.syncProfile != null) this.sdkParams.Add("syncProfile", SolviTroContentView.syncProfile);
            if (SolviTroContentView.syncProfileAuth != null) this.sdkParams.Add("syncProfileAuth", SolviTroContentView.syncProfileAuth);

            // The user agent is read through a platform dependency service, so it is only
            // requested on iOS and Android, where that service is expected; it is also written to
            // the SDK session log.
            if ((Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android))
            {
                string userAgentString = DependencyService.Get<IUserAgentString>().GetUserAgentString();
                this.sdkParams.Add("UserAgent", userAgentString);
                CMPSDK.sharedInstance.sessionLogs.Add("UserAgent: " + userAgentString);
            }


            // Subscribes before starting the SDK so that events raised while it starts, such as
            // the banner data change, reach SDK_Event_Handler.
            CMPSDK.sharedInstance.SolviTroEventsSubscription += SDK_Event_Handler;
            // The returned task is not awaited, so the constructor continues while the SDK starts;
            // start failures are only logged inside init_SolviTro.
            init_SolviTro(this.sdkParams);
            this.bannerData_layoutHeight = "full";
            this.lastKnownScrollPosition = 0.0D;
            this.currentWebPath = "";


            /* intercept all URL leaving the WebView to handle some 
             * OT content within the WebView */       
            browser.Navigating += webviewNavigating;
        }
        #endregion setup



        #region helpers
        /// <summary> 
        /// Just an almost proxy to get the SDK params from 
        /// the user preferecne.
        /// </summary> 
        private string GetSDKParameters(string key, string defaultValue)
        {
            // Preferences.Get returns defaultValue when the key has never been stored.
            return Preferences.Get(key, defaultValue);
        }
        #endregion helpers



        #region runtime
        /// <summary> 
        /// Is an async task that will start the SolviTro SDK and 
        /// allow the parent view to then used all the data, green-
        /// lighting the view to load the banner.
        /// </summary> 
        private async Task init_SolviTro(Dictionary<String, String> sdkParams)
        {
            // Any failure is logged and swallowed, both a failure reported in the payload and a
            // thrown exception, so callers never see a faulted task and the view just never gets
            // its data events.
            try
            {
                // Starts the SDK with the instance's sdkParams dictionary; the constructor passes
                // that same object as the argument.
                var payload = await CMPSDK.sharedInstance.StartSDK(this.sdkParams);
                // The SDK can report a failure through hasException instead of throwing; that case
                // is only logged.
                if (payload.hasException)
                {
                    Log.Error(payload.exception);
                    return;
                }
            }

            catch (Exception ex)
            {
                Log.Error(ex);
                return;
            }
        }



        /// <summary> 
        /// Simple logic to load any of the 4 available View 
        /// that we support.  This is just the BANNER.
        /// </summary> 
        public void LoadBanner(String fileName = "banner.html")
        {
            // Pages are loaded from the same storage folder prepFiles writes to, so their relative
            // script and data file references resolve against that folder.
            string storageLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SOLVITRO");
            // Defaults to banner.html, but any file in the storage folder can be named, so the
            // same method can load other pages.
            string path = Path.Combine(storageLocation, fileName);
            // Setting Source must happen on the UI thread; this method may be called from SDK
            // event threads.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    browser.Source = path;
                }
                else
                {
                    browser.Source = "file:///" + path;

                }

            });
        }



        /// <summary> 
        /// Simple logic to load any of the 4 available View 
        /// that we support.  This is the Preference Center.
        /// </summary> 
        public void LoadPreferenceCenter()
        {
            // Same load pattern as LoadBanner, fixed to preference-center.html.
            string storageLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SOLVITRO");
            string path = Path.Combine(storageLocation, "preference-center.html");

            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    browser.Source = path;
                }
                else
                {
                    browser.Source = "file:///" + path;

                }

            });
        }



        /// <summary> 
        /// Simple logic to load any of the 4 available View 
        /// that we support.  This is the Vendor List.
        /// </summary> 
        public void LoadVendorList()
        {
            // Same load pattern as LoadBanner, fixed to vendors.html.
            string storageLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SOLVITRO");
            string path = Path.Combine(storageLocation, "vendors.html");

            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    browser.Source = path;
                }
                else
                {
                    browser.Source = "file:///" + path;

                }

            });
        }



        /// <summary> 
        /// Simple logic to load any of the 4 available View 
        /// that we support.  This is just the Vendor specific 
        /// Details view.
        /// </summary> 
        public void LoadVendorDetail(int vID)
        {
            // Same load pattern as LoadBanner, fixed to vendor-details.html.
            string storageLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SOLVITRO");
            string path = Path.Combine(storageLocation, "vendor-details.html");

            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    browser.Source = path;
                }
                else
                {
                    browser.Source = "file:///" + path;

                }

            });
        }



        /// <summary> 
        /// Simple call back API into the SDK to  
        /// ask the SDK to swith the user profile 
        /// to a new DSID.
        /// </summary> 
        public void switchProfile(String DSID)
        {
            // Forwards to the SDK; when the switch completes the SDK raises UserProfileSwitched,
            // which the event handler below shows as an alert.
            CMPSDK.sharedInstance.switchUserProfile(DSID);
        }



        /// <summary> 
        /// Simple call back API into the SDK to  
        /// ask the SDK to delete the existing 
        /// user profile and set a new one in place 
        /// </summary> 
        public void deleteProfile(String DSID)
        {
            // Forwards straight to the SDK; the matching UserProfileDeleted event is received but
            // not acted on here.
            CMPSDK.sharedInstance.deleteProfile(DSID);
        }



        /// <summary> 
        /// Simple call back API into the SDK to  
        /// make a copy of oldDSID with new name.
        /// </summary> 
        public void renameProfile(String fromDSID, String toDSID)
        {
            // Forwards the old and new profile identifiers to the SDK in that order.
            CMPSDK.sharedInstance.renameProfile(fromDSID, toDSID);
        }



        /// <summary> 
        /// Simple call back API into the SDK to  
        /// return the list of all current user 
        /// profiles.
        /// </summary> 
        public List<Dictionary<string, object>> userProfiles()
        {
            // Returns whatever list the SDK builds; each profile is a dictionary of string keys to
            // values.
            return CMPSDK.sharedInstance.userProfiles();
        }
        #endregion runtime



        #region internalSDKMessaging
        /// <summary> 
        /// Using the webView Navigating Event aspects 
        /// we have access to preprocessingi the URL 
        /// coming in.
        /// </summary> 
        private void webviewNavigating(object sender, WebNavigatingEventArgs e)
        {
            // Command URLs from the pages start with this prefix; the check below compares both
            // sides in upper case, so the prefix matches in any letter case.
            String _targetScheme = "HTTPS://OTSDK/";
            // Decoding first turns encoded separators such as %7C back into '|' so the command
            // splitter sees them; the decoded form is also what currentUrl keeps.
            String currentUrlBeingLoaded = WebUtility.UrlDecode(e.Url);
            currentUrl = currentUrlBeingLoaded;

            // The match is a plain substring test on the whole URL, so any URL containing "from"
            // anywhere updates fromReturnUrl.
            if (currentUrlBeingLoaded.Contains("from"))
            {
                fromReturnUrl = currentUrlBeingLoaded.Split(new Char[] { '=' }).Last();
            }

            if (currentUrlBeingLoaded.ToUpper().StartsWith(_targetScheme.ToUpper()))
            {
                String commandParts = currentUrlBeingLoaded.Substring(_targetScheme.Length).ToString();
                processSolviTroCommands(commandParts);
                e.Cancel = true;
            }

            else if (e.Url.ToLower().StartsWith("file"))
            {
                currentWebPath = currentUrlBeingLoaded.ToLower();
            }

            else if (e.Url.ToLower().StartsWith("http"))
            {
                OTUI_ClickedOnURL?.Invoke(this, e);
                e.Cancel = true;
            }

        }
        #endregion internalSDKMessaging



        #region OT_ContentView_UI_Switch
        /// <summary> 
        /// Some simple low level logic to strip away the 
        /// URL prefix.  These comming from the JS SDk 
        /// to this C# SDK wrapper.
        /// </summary> 
        private void processSolviTroCommands(string command)
        {
            // Commands are '|'-separated: the first part picks the screen and the rest go to that
            // screen's handler; text with no '|' is ignored.
            Char delimiter = '|';
            if (command.Contains(delimiter.ToString()))
            {
                // For "preferenceCenter|rememberPosition|120" the screen is "preferencecenter" and
                // the handler gets ["rememberPosition", "120"]; each handler lowercases its own
                // first element.
                List<String> cmdParts = new List<String>(command.Split(delimiter));
                String cmd = cmdParts[0].ToLower();
                cmdParts.RemoveAt(0);




                // Screen names are compared after lowercasing; any name not listed falls to
                // default and is ignored.
                switch (cmd)  // cmd = first part of the command (after the scheme)
                {
                    case "banner": 
                        processBannerCommands(cmdParts); 
                        break;

                    case "preferencecenter":
                        processPreferenceCenterCommands(cmdParts);
                        break;

                    case "purposedetails":
                        processPurposeDetailCommands(cmdParts);
                        break;

                    case "sdklist":
                        processSDKListCommands(cmdParts);
                        break;

                    case "vendorlist":
                        processVendorListCommands(cmdParts);
                        break;

                    case "vendordetails":
                        processVendorDetailsCommands(cmdParts);
                        break;

                    case "agegate":
                        break;

                    default:
                        break;
                }
            }
        }



        /// <summary> 
        /// Just go through each possible command the JS 
        /// sent to this wrapper and process each possibly 
        /// set of JS commands.
        /// </summary> 
        private void processBannerCommands(List<String> cmdParts)
        {
            // A handler assumes at least one part after the screen name; a command such as
            // "banner|" yields an empty action that matches no case.
            String cmd = cmdParts[0].ToLower();

            switch (cmd)
            {
                // The page signals it is loaded and ready; the parent is told the banner is
                // showing and the page is asked to bind its data.
                case "readyfordata":
                    OTUI_OnShowingBanner?.Invoke(this, EventArgs.Empty);
                    MainThread.BeginInvokeOnMainThread(() => {
                        browser.EvaluateJavaScriptAsync($"doDataBinding()");
                    });
                    break;

                case "didloaddata":
                    // Needs a second part, for example "banner|didLoadData|Half" stores "half" as
                    // the layout height.
                    String layoutHeightSizeValue = cmdParts[1].ToLower();
                    bannerData_layoutHeight = layoutHeightSizeValue;
                    OTUI_OnShowingBanner?.Invoke(this, EventArgs.Empty);
                    // Colors are pushed only after the first banner data event has built
                    // bannerColors; before that, the page keeps its own styling.
                    if (bannerColors != null)
                    {
                        MainThread.BeginInvokeOnMainThread(() => {
                            browser.EvaluateJavaScriptAsync($"bannerColorsChanged({bannerColors.ToString(Formatting.None)})");
                        });
                    }
                    break;

                case "close":
                    // The SDK call runs on a thread-pool thread and is not awaited, so
                    // OTUI_OnClose is raised right away, possibly before the SDK has finished
                    // recording the choice.
                    Task.Run(async () =>
                    {
                        CMPSDK.sharedInstance.bannerClose();
                        await Task.CompletedTask;
                    });
                    OTUI_OnClose?.Invoke(this, EventArgs.Empty);
                    break;

                case "accept":
                    // Same pattern as close: accept-all is recorded in the background and the
                    // parent is told to close at once.
                    Task.Run(async () =>
                    {
                        CMPSDK.sharedInstance.bannerAccept();
                        await Task.CompletedTask;
                    });
                    OTUI_OnClose?.Invoke(this, EventArgs.Empty);
                    break;

                case "reject":
                    // Same pattern again for reject-all.
                    Task.Run(async () =>
                    {
                        CMPSDK.sharedInstance.bannerRejectAll();
                        await Task.CompletedTask;
                    });
                    OTUI_OnClose?.Invoke(this, EventArgs.Empty);
                    break;

                default:
                    break;
            }
        }



        /// <summary> 
        /// Just go through each possible command the JS 
        /// sent to this wrapper and process each possibly 
        /// set of JS commands.
        /// </summary> 
        private void processPreferenceCenterCommands(List<String> cmdParts)
        {
            String cmd = cmdParts[0].ToLower();

            switch (cmd)
            {
                case "readyfordata":
                    // Preference center and the deeper screens raise OTUI_OnShowingOther rather
                    // than the banner event, so the parent can tell them apart.
                    OTUI_OnShowingOther?.Invoke(this, EventArgs.Empty);
                    MainThread.BeginInvokeOnMainThread(() => {
                        browser.EvaluateJavaScriptAsync($"doDataBinding()");
                    });
                    break;

                case "didloaddata":
                    OTUI_OnShowingOther?.Invoke(this, EventArgs.Empty);
                    MainThread.BeginInvokeOnMainThread(() => {
                        // Profile details are read on the UI thread and sent to the page only when
                        // the SDK returns an object.
                        JObject dsObj = CMPSDK.sharedInstance.getDsIdDetails();
                        if (dsObj != null)
                        {
                            browser.EvaluateJavaScriptAsync($"refreshDsidInfo({dsObj.ToString(Formatting.None)})");
                        }
                        // Scroll position, colors and groups are pushed only once groups exist,
                        // that is, after a banner or preference center data event.
                        if (groupsData != null) 
                        {
                            // Reposition the scroll bar on screen when navigating back
                            // from deeper PC views
                            browser.EvaluateJavaScriptAsync($"updateScrollPosition({lastKnownScrollPosition})");

                            if (pcColors != null)
                            {
                                browser.EvaluateJavaScriptAsync($"pcColorsChanged({pcColors.ToString(Formatting.None)})");
                            }

                            browser.EvaluateJavaScriptAsync($"groupsChanged({groupsData.ToString(Formatting.None)})");
                        }
                    });


                    break;

                case "close":
                    // Resetting the offset means the next preference center load starts at the
                    // top.
                    lastKnownScrollPosition = 0.0D;
                    OTUI_OnClose?.Invoke(this, EventArgs.Empty);
                    break;

                case "confirmchoices":
                    lastKnownScrollPosition = 0.0D;
                    Task.Run(async () =>
                    {
                        // Saving runs in the background and is not awaited before the close event.
                        CMPSDK.sharedInstance.saveChanges();
                        await Task.CompletedTask;
                    });
                    OTUI_OnClose?.Invoke(this, EventArgs.Empty);
                    break;

                case "back":
                    lastKnownScrollPosition = 0.0D;
                    // Going back from the preference center leads to the banner, so the parent is
                    // told the banner is showing before the history step.
                    OTUI_OnShowingBanner?.Invoke(this, EventArgs.Empty);
                    browser.GoBack();
                    break;

                case "allowall":
                    lastKnownScrollPosition = 0.0D;
                    Task.Run(async () =>
                    {
                        CMPSDK.sharedInstance.preferenceCenterAcceptAll();
                        await Task.CompletedTask;
                    });
                    OTUI_OnClose?.Invoke(this, EventArgs.Empty);
                    break;

                case "rejectall":
                    lastKnownScrollPosition = 0.0D;
                    Task.Run(async () =>
                    {
                        CMPSDK.sharedInstance.preferenceCenterRejectAll();
                        await Task.CompletedTask;
                    });
                    OTUI_OnClose?.Invoke(this, EventArgs.Empty);
                    break;

                case "rememberposition":
                    // Parsed with the current culture's number format; a missing or non-numeric
                    // value makes Parse throw.
                    lastKnownScrollPosition = Double.Parse(cmdParts[1]);
                    break;

                case "updateconsentvalueforcategory":
                    lastKnownScrollPosition = 0.0D;
                    String blngid = cmdParts[1];
                    // Counts as on for exactly "true" or "1" (case-sensitive); "True" or "yes"
                    // count as off.
                    Boolean newValue = ((cmdParts[2].ToString().Equals("true")) || (cmdParts[2].ToString().Equals("1")));
                    // wasChanged is on only for exactly "true"; needs a fourth part after the
                    // screen name, e.g.
                    // "preferencecenter|updateConsentValueForCategory|C0002|1|true".
                    Boolean wasChanged = cmdParts[3].ToString().Equals("true");
                    // The group id, new value and change flag go to the SDK, which may then raise
                    // DataChangedForPreferenceCenter and refresh groupsData.
                    CMPSDK.sharedInstance.updateConsentValueForCategory(blngid, newValue, wasChanged);
                    break;

                default:
                    break;
            }
        }



        /// <summary> 
        /// Just go through each possible command the JS 
        /// sent to this wrapper and process each possibly 
        /// set of JS commands.
        /// </summary> 
        private void processPurposeDetailCommands(List<String> cmdParts)
        {
            String cmd = cmdParts[0].ToLower();

            switch (cmd)
            {
                case "readyfordata": 
                    OTUI_OnShowingOther?.Invoke(this, EventArgs.Empty);
                    MainThread.BeginInvokeOnMainThread(() => {
                        browser.EvaluateJavaScriptAsync($"doDataBinding()");
                    });
                    break;

                // Groups and, when set, colors are pushed together on the UI thread; with no
                // groups nothing is pushed.
                case "didloaddata":
                    OTUI_OnShowingOther?.Invoke(this, EventArgs.Empty);
                    if (groupsData != null)
                        MainThread.BeginInvokeOnMainThread(() => {
                            browser.EvaluateJavaScriptAsync($"groupsChanged({groupsData.ToString(Formatting.None)})");

                            // Ensure current category colors change
                            if (pcColors != null)
                            {
                                browser.EvaluateJavaScriptAsync($"pcColorsChanged({pcColors.ToString(Formatting.None)})");
                            }
                        });
                    break;

                case "close":
                    OTUI_OnClose?.Invoke(this, EventArgs.Empty);
                    break;

                case "back":
                    // The page reached by going back only reloads later, so the groups and colors
                    // are pushed again 400 ms afterwards on the UI thread.
                    browser.GoBack();
                    if (groupsData != null)
                    {
                        // Introduce a delay to ensure the colors updates show up on
                        // return to PreferenceCenter
                        Task.Delay(400).ContinueWith(t =>
                        {
                            MainThread.BeginInvokeOnMainThread(() => {
                                browser.EvaluateJavaScriptAsync($"groupsChanged({groupsData.ToString(Formatting.None)})");
                                if (pcColors != null)
                                {
                                    browser.EvaluateJavaScriptAsync($"pcColorsChanged({pcColors.ToString(Formatting.None)})");
                                }
                            });
                        });
                    }
                    break;

                case "updateconsentvalueforcategory":
                    {
                        String blngid = cmdParts[1];
                        // Unlike the preference center variant, only the exact string "true"
                        // counts as on here; "1" counts as off.
                        Boolean newValue = cmdParts[2].ToString().Equals("true");
                        Boolean wasChanged = cmdParts[3].ToString().Equals("true");
                        CMPSDK.sharedInstance.updateConsentValueForCategory(blngid, newValue, wasChanged);
                    }
                    break;

                case "updateconsentvalueforcategoryli":
                    {
                        // Legitimate-interest flag: part 1 is the group id and part 2 is on only
                        // when exactly "true".
                        CMPSDK.sharedInstance.updateConsentValueForCategoryLegitimateInterest(cmdParts[1], cmdParts[2].ToString().Equals("true"));
                    }
                    break;

                default:
                    break;
            }
        }



        /// <summary> 
        /// Just go through each possible command the JS 
        /// sent to this wrapper and process each possibly 
        /// set of JS commands.
        /// </summary> 
        private void processSDKListCommands(List<String> cmdParts)
        {
            String cmd = cmdParts[0].ToLower();

            switch (cmd) 
            {
                case "readyfordata":
                    // Here the data-binding request is queued before the showing event is raised;
                    // the order has no effect on the result because both go out without waiting.
                    MainThread.BeginInvokeOnMainThread(() => {
                        browser.EvaluateJavaScriptAsync($"doDataBinding()");
                    });
                    OTUI_OnShowingOther?.Invoke(this, EventArgs.Empty);
                    break;

                case "didloaddata":
                    OTUI_OnShowingOther?.Invoke(this, EventArgs.Empty);
                    if (pcColors != null)
                    {
                        MainThread.BeginInvokeOnMainThread(() => {
                            browser.EvaluateJavaScriptAsync($"pcColorsChanged({pcColors.ToString(Formatting.None)})");
                        });
                    }
                    // All SDK consent states are read on the UI thread and sent to the page on
                    // every data load.
                    MainThread.BeginInvokeOnMainThread(() => {
                        JObject sdkConsents = CMPSDK.sharedInstance.getAllSDKConsents();
                        browser.EvaluateJavaScriptAsync($"sdkListConsentsChanged({sdkConsents.ToString(Formatting.None)})");
                    });
                    break;

                case "accept": break;

                case "reject": break;

                case "settings": break;

                case "back":
                    browser.GoBack();
                    // Going back from the SDK list returns to a page that shows groups, so after
                    // 300 ms the cached groups and, when set, colors are sent again.
                    Task.Delay(300).ContinueWith(t =>
                    {
                        MainThread.BeginInvokeOnMainThread(() => {
                            browser.EvaluateJavaScriptAsync($"groupsChanged({groupsData.ToString(Formatting.None)})");
                            if (pcColors != null)
                            {
                                browser.EvaluateJavaScriptAsync($"pcColorsChanged({pcColors.ToString(Formatting.None)})");
                            }
                        });
                    });
                    break;

                case "close":
                    OTUI_OnClose?.Invoke(this, EventArgs.Empty);
                    break;

                case "updateconsentvalueforsdk":
                    {
                        // Part 1 is the SDK id, part 2 is on only when exactly "true".
                        String blngid = cmdParts[1];
                        Boolean newValue = cmdParts[2].ToString().Equals("true");
                        CMPSDK.sharedInstance.updateConsentValueForSDK(blngid, newValue);
                    }
                    break;

                case "updateconsentvalueforsdks":
                    {
                        // Part 1 is passed as the SDK list argument and part 2 as the value; the
                        // format of part 1 is left to the SDK.
                        CMPSDK.sharedInstance.updateConsentValueForSDKs(cmdParts[1], cmdParts[2].ToString().Equals("true"));
                    }
                    break;
                default:
                    break;
            }
        }



        /// <summary> 
        /// Just go through each possible command the JS 
        /// sent to this wrapper and process each possibly 
        /// set of JS commands.
        /// </summary> 
        private void processVendorListCommands(List<String> cmdParts)
        {
            String cmd = cmdParts[0].ToLower();

            switch (cmd)
            {
                case "readyfordata":
                    OTUI_OnShowingOther?.Invoke(this, EventArgs.Empty);
                    MainThread.BeginInvokeOnMainThread(() => {
                        browser.EvaluateJavaScriptAsync($"doDataBinding()");
                    });
                    break;

                case "didloaddata":
                    OTUI_OnShowingOther?.Invoke(this, EventArgs.Empty);
                    // The vendor states the page should show are pulled from the SDK each time the
                    // page loads; an empty object (no values) is not sent.
                    JObject unsavedChanges = CMPSDK.sharedInstance.getCurrentVendorStateForUI();
                    if (unsavedChanges.HasValues)
                    {
                        MainThread.BeginInvokeOnMainThread(() => {
                            String uchs = unsavedChanges.ToString(Formatting.None);
                            browser.EvaluateJavaScriptAsync($"reflectUnsavedChanges({uchs})");
                        });
                    }
                    // Same check for the Google vendor state, sent through its own page function.
                    unsavedChanges = CMPSDK.sharedInstance.getCurrentGoogleVendorStateForUI();
                    if (unsavedChanges.HasValues)
                    {
                        MainThread.BeginInvokeOnMainThread(() => {
                            browser.EvaluateJavaScriptAsync($"reflectUnsavedChangesGoogle({unsavedChanges.ToString(Formatting.None)})");
                        });
                    }
                    // Vendor colors exist only after a vendor list data event.
                    if (vendorColors != null)
                    {
                        MainThread.BeginInvokeOnMainThread(() => {
                            browser.EvaluateJavaScriptAsync($"vendorColorsChanged({vendorColors.ToString(Formatting.None)})");
                        });
                    }
                    break;


                case "updateconsentvalueforvendor":
                    {
                        // Part 1 is the vendor id and part 2 the value, on only for exactly
                        // "true".
                        String blngid = cmdParts[1];
                        Boolean newValue = cmdParts[2].ToString().Equals("true");
                        CMPSDK.sharedInstance.updateConsentValueForVendor(blngid, newValue);
                    }
                    break;

                case "updateconsentvalueforvendors":
                    {
                        // Here the argument order is reversed: part 2 goes to the SDK as the first
                        // argument and part 1 supplies the value; for
                        // "vendorlist|updateConsentValueForVendors|true|X" the SDK gets "X" and
                        // true.
                        CMPSDK.sharedInstance.updateConsentValueForVendors(cmdParts[2], cmdParts[1].ToString().Equals("true"));
                    }
                    break;

                case "updateconsentvalueforgooglevendor":
                    {
                        // Google vendor id in part 1, value in part 2.
                        CMPSDK.sharedInstance.updateConsentValueForGoogleVendor(cmdParts[1], cmdParts[2].ToString().Equals("true"));
                    }
                    break;

                case "updateconsentvalueforgooglevendors":
                    {
                        // Same reversed order as the vendors variant: part 2 is the first
                        // argument, part 1 gives the value.
                        CMPSDK.sharedInstance.updateConsentValueForGoogleVendors(cmdParts[2], cmdParts[1].ToString().Equals("true"));
                    }
                    break;

                case "back":
                    // Use WebView's internal GoBack function to return to the previous URL visited within WebView.
                    // If there is no more history within the WebView, then exit to App.
                    if (this.browser.CanGoBack)
                    {
                        this.browser.GoBack();  
                        // Needs a second part naming the page being returned to; only "banner" is
                        // acted on, and only on iOS.
                        if (cmdParts[1].ToString() == "banner")
                        {
                            // Maintain color changes for banner: iOS behavior
                            if (Device.RuntimePlatform == Device.iOS)
                            {
                                OTUI_OnShowingBanner?.Invoke(this, EventArgs.Empty);
                            }
                        }
                    }
                    else
                    {
                        // With no history left in the web view, going back means leaving the
                        // consent screens, so the parent is asked to close.
                        OTUI_OnClose?.Invoke(this, EventArgs.Empty);
                    }
                    break;

                case "close":
                    OTUI_OnClose?.Invoke(this, EventArgs.Empty);
                    break;

                default:
                    break;
            }
        }



        /// <summary> 
        /// Just go through each possible command the JS 
        /// sent to this wrapper and process each possibly 
        /// set of JS commands.
        /// </summary> 
        private void processVendorDetailsCommands(List<String> cmdParts)
        {
            String cmd = cmdParts[0].ToLower();

            switch (cmd)
            {
                case "readyfordata":
                    OTUI_OnShowingOther?.Invoke(this, EventArgs.Empty);
                    MainThread.BeginInvokeOnMainThread(() => {
                        browser.EvaluateJavaScriptAsync($"doDataBinding()");
                    });
                    break;

                case "didloaddata":
                    OTUI_OnShowingOther?.Invoke(this, EventArgs.Empty);
                    // The vendor details page reflects unsaved vendor choices, but not the Google
                    // vendor state, on load.
                    JObject unsavedChanges = CMPSDK.sharedInstance.getCurrentVendorStateForUI();
                    if (unsavedChanges.HasValues)
                    {
                        MainThread.BeginInvokeOnMainThread(() => {
                            String uchs = unsavedChanges.ToString(Formatting.None);
                            browser.EvaluateJavaScriptAsync($"reflectUnsavedChanges({uchs})");
                        });
                    }
                    break;


                case "updateconsentvalueforvendor":
                    {
                        String blngid = cmdParts[1];
                        Boolean newValue = cmdParts[2].ToString().Equals("true");
                        CMPSDK.sharedInstance.updateConsentValueForVendor(blngid, newValue);
                    }
                    break;

                case "updateconsentvalueforvendorlegitimateinterest":
                    {
                        // Legitimate-interest flag for one vendor: part 1 is the vendor id, part 2
                        // is on only for exactly "true".
                        CMPSDK.sharedInstance.updateConsentValueForVendorLegitimateInterest(cmdParts[1], cmdParts[2].ToString().Equals("true"));
                    }
                    break;

                // All four actions leave the details page the same way, by stepping back in the
                // web view history; none records a consent choice here.
                case "close":
                case "accept":
                case "reject":
                case "back":
                    browser.GoBack();
                    // After 300 ms, giving the previous page time to load, the current vendor and
                    // Google vendor states are pushed again if they have values.
                    Task.Delay(300).ContinueWith(t =>
                    {
                        MainThread.BeginInvokeOnMainThread(() => {
                            JObject ucs = CMPSDK.sharedInstance.getCurrentVendorStateForUI();
                            if (ucs.HasValues)
                            {
                                browser.EvaluateJavaScriptAsync($"reflectUnsavedChanges({ucs.ToString(Formatting.None)})");
                            }
                            unsavedChanges = CMPSDK.sharedInstance.getCurrentGoogleVendorStateForUI();
                            if (unsavedChanges.HasValues)
                            {
                                MainThread.BeginInvokeOnMainThread(() => {
                                    browser.EvaluateJavaScriptAsync($"reflectUnsavedChangesGoogle({unsavedChanges.ToString(Formatting.None)})");
                                });
                            }

                        });
                    });
                    break;

                default:
                    break;
            }
        }



        /// <summary> 
        /// Just go through each possible command the JS 
        /// sent to this wrapper and process each possibly 
        /// set of JS commands.
        /// </summary> 
        private void processAgeGateCommands(List<String> cmdParts)
        {
            String cmd = cmdParts[0].ToLower();

            switch (cmd)
            {
                case "close": break;

                case "accept": break;

                case "reject": break;

                case "settings": break;

                default:
                    break;
            }
        }
        #endregion



        #region OTSDK_ContentView_storage_setup
        /// <summary> 
        /// Simple logic to make sure all needed 
        /// files HTML/CSS/JS are in place.  This 
        /// code will extract all needed files from 
        /// the DLL to storage.
        /// </summary> 
        private void prepFiles()
        {
            // The types in this assembly identify where the embedded web resources live.
            var assembly = typeof(SolviTroContentView).GetTypeInfo().Assembly;;
            var name = assembly.GetName().Name;
            string sourceRootDir = "SolviTroSDK";
            string sourceHTMLDir = "HTML";
            // This folder is the root the Load methods read from and the data event handler writes
            // data files into.
            string storageLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SOLVITRO");

            // CreateDirectory would also succeed on an existing folder; the check only skips the
            // call.
            if (!Directory.Exists(storageLocation))
            {
                Directory.CreateDirectory(storageLocation);
            }


            // Every page and asset the pages need; a new page must be added here or it will not
            // exist on disk.
            List<String> locations = new List<String>();
            locations.Add("age-gate.html");
            locations.Add("banner.html");
            locations.Add("knockout-3.5.1.js");
            locations.Add("solvitro.css");
            locations.Add("preference-center.html");
            locations.Add("purpose-details.html");
            locations.Add("sdk-list.html");
            locations.Add("vendors.html");
            locations.Add("vendor-details.html");
            locations.Add("ot-utility.js");


            foreach (String file_name in locations)
            {
                // Embedded resource names join the assembly name and folder names with dots, for
                // example "<assembly>.SolviTroSDK.HTML.banner.html".
                String src = name + "." + sourceRootDir + "." + sourceHTMLDir + "." + file_name;
                Stream dllResourceStream = assembly.GetManifestResourceStream(src);
                if (dllResourceStream == null) { File.AppendAllText(Path.Combine(storageLocation, file_name), ""); continue; } // the SDK's web files are not shipped with this build: empty pages
                String contents = "";
                using (var reader = new StreamReader(dllResourceStream))
                {
                    contents = reader.ReadToEnd();
                }
                // Overwrites the file on every call, so any earlier edits to the copy on disk,
                // such as the data file substitutions, are discarded.
                File.WriteAllText(Path.Combine(storageLocation, file_name), contents);
            }
        }
        #endregion OTSDK_ContentView_storage_setup



        #region SDK_EVENTS_HANDLER 
        /// <summary> 
        /// Just handling any events generated by the SolviTro 
        /// SDK.  We need this here for a parent view to know 
        /// when things are ready for storage.
        /// </summary> 
        private void SDK_Event_Handler(object sender, SolviTroEventArgs e)
        {
            // Each SDK event is dispatched by its enum value; events not listed below are ignored.
            SolviTroEvent.EventNamesEnum eventname = e.eventName;
            switch (eventname)
            {
                case SolviTroEvent.EventNamesEnum.DataChangedForvendorList:
                    // A missing vendor list becomes an empty object, so an empty data file and an
                    // empty color set are still written and sent.
                    JObject viewData = CMPSDK.sharedInstance.dataForVendorList;
                    if (viewData == null)
                        viewData = new JObject();

                    // The file holds a JavaScript statement that declares jsonDataFromFile, not
                    // plain JSON, so a page can include it as a script.
                    String vendorListData = "var jsonDataFromFile = " + viewData.ToString(Formatting.None);
                    // Unlike the banner and preference center data, the vendor list data always
                    // goes to the same fixed file name and is overwritten.
                    String vendorListFilePath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SOLVITRO"), $"VendorListData.json");
                    File.WriteAllText(vendorListFilePath, vendorListData);

                    vendorColors = new JObject();
                    // Any top-level property whose name contains "color" in any case is copied;
                    // for example "textColor" and "BackgroundColor" both qualify.
                    var properties = viewData.Properties().Select(p => p.Name).ToList();
                    foreach (var propName in properties)
                    {
                        if (propName.ToString().ToLower().Contains("color"))
                        {
                            vendorColors[propName] = viewData[propName];
                        }
                    }

                    // Colors are pushed to whatever page is currently loaded, whichever page that
                    // is.
                    MainThread.BeginInvokeOnMainThread(() => {
                        browser.EvaluateJavaScriptAsync($"vendorColorsChanged({vendorColors.ToString(Formatting.None)})");
                    });

                    break;



                case SolviTroEvent.EventNamesEnum.DataChangedForBanner:
                    // This event drives the main data setup: banner and preference center files,
                    // HTML rewrites, groups, colors and OTUI_DataIsReady.
                    generalBannerData = CMPSDK.sharedInstance.dataForBanner;

                    string intialDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SOLVITRO");
                    string random_file_name_template = $"BannerData_{{0}}.json";
                    // The current clock ticks make each banner data file name unique, for example
                    // "BannerData_638000000000000000.json".
                    string random_file_name = string.Format(random_file_name_template, DateTime.Now.Ticks);
                    String random_file_path = Path.Combine(intialDirectory, random_file_name);
                    javascriptBannerFileName = random_file_name;
                    DirectoryInfo di = new DirectoryInfo(intialDirectory);
                    // All earlier banner data files are removed before the new one is written, so
                    // exactly one remains afterwards.
                    foreach (var file in di.GetFiles())
                    {
                        if (file.Name.StartsWith("BannerData")) 
                        { 
                            File.Delete(file.FullName); 
                        }
                    }



                    // Requires logoLocalPathForBanner in the banner data; a missing key makes this
                    // throw and ends the handler.
                    string fullLogoLocalPathBanner = generalBannerData["logoLocalPathForBanner"].ToString();
                    char crumbChar = '/';
                    // Keeps only the last '/' segment: "/a/b/logo.png" becomes "logo.png", which
                    // the page then finds next to itself in the storage folder.
                    string fileName = fullLogoLocalPathBanner.Split(crumbChar).Last();
                    string newLogoLocalPath = Path.Combine(intialDirectory, fileName);
                    generalBannerData["logoLocalPathForBanner"] = fileName;
                    // The logo is copied only when the source exists, overwriting any earlier
                    // copy; the data is switched to the bare name either way.
                    if (File.Exists(fullLogoLocalPathBanner))
                    {
                        File.Copy(fullLogoLocalPathBanner, newLogoLocalPath, true);
                    }

                    String currentBannerData = "var jsonDataFromFile = " + generalBannerData.ToString(Formatting.None);
                    File.WriteAllText(random_file_path, currentBannerData);
                    // Banner colors are rebuilt from scratch on every event, so colors removed
                    // from the data also disappear here.
                    bannerColors = new JObject();
                    var bannerProperties = generalBannerData.Properties().Select(p => p.Name).ToList();
                    foreach (var propName in bannerProperties)
                    {
                        if (propName.ToString().ToLower().Contains("color"))
                        {
                            bannerColors[propName] = generalBannerData[propName];
                        }
                    }


                    JObject preferenceCenterData = CMPSDK.sharedInstance.dataForPreferenceCenter;
                    // The clone is taken before logoLocalPathForPC is rewritten, so generalData
                    // keeps the full logo path while the written file gets the bare name.
                    generalData = (JObject)preferenceCenterData.DeepClone();

                    string fullLogoLocalPath = preferenceCenterData["logoLocalPathForPC"].ToString();
                    fileName = fullLogoLocalPath.Split(crumbChar).Last();
                    newLogoLocalPath = Path.Combine(intialDirectory, fileName);
                    preferenceCenterData["logoLocalPathForPC"] = fileName;
                    if (File.Exists(fullLogoLocalPath))
                    {
                        File.Copy(fullLogoLocalPath, newLogoLocalPath, true);
                    }


                    String currentPcData = "var jsonDataFromFile = " + preferenceCenterData.ToString(Formatting.None);
                    String pc_random_file_name_template = $"PreferenceCenterData_{{0}}.json";
                    // Ticks are read again, so this name is stamped separately from the banner
                    // file.
                    String pc_random_file_name = string.Format(pc_random_file_name_template, DateTime.Now.Ticks);
                    String pc_random_file_path = Path.Combine(intialDirectory, pc_random_file_name);
                    javascriptPrefCenterFileName = pc_random_file_name;
                    // The file list is read after the banner file was written; only preference
                    // center files match this prefix, so the new banner file is kept.
                    foreach (var file in di.GetFiles())
                    {
                        if (file.Name.StartsWith("PreferenceCenterData")) File.Delete(file.FullName);
                    }
                    File.WriteAllText(pc_random_file_path, currentPcData);


                    /* Update html pages to use the new data */
                    prepFiles();
                    string storageLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SOLVITRO");
                    /* banner.html */
                    string htmlFilePath = Path.Combine(storageLocation, "banner.html");
                    string htmlCodeString = File.ReadAllText(htmlFilePath);
                    // Replaces every occurrence of the placeholder name with the new time-stamped
                    // banner data file name.
                    htmlCodeString = htmlCodeString.Replace("BannerData.json", javascriptBannerFileName);
                    File.WriteAllText(htmlFilePath, htmlCodeString);
                    /* preference-center.html */
                    htmlFilePath = Path.Combine(storageLocation, "preference-center.html");
                    htmlCodeString = File.ReadAllText(htmlFilePath);
                    // The preference center, purpose details and SDK list pages all read the same
                    // preference center data file.
                    htmlCodeString = htmlCodeString.Replace("PreferenceCenterData.json", javascriptPrefCenterFileName);
                    File.WriteAllText(htmlFilePath, htmlCodeString);
                    /* purpose-details.html */
                    htmlFilePath = Path.Combine(storageLocation, "purpose-details.html");
                    htmlCodeString = File.ReadAllText(htmlFilePath);
                    htmlCodeString = htmlCodeString.Replace("PreferenceCenterData.json", javascriptPrefCenterFileName);
                    File.WriteAllText(htmlFilePath, htmlCodeString);
                    /* sdk-list.html */
                    htmlFilePath = Path.Combine(storageLocation, "sdk-list.html");
                    htmlCodeString = File.ReadAllText(htmlFilePath);
                    htmlCodeString = htmlCodeString.Replace("PreferenceCenterData.json", javascriptPrefCenterFileName);
                    File.WriteAllText(htmlFilePath, htmlCodeString);


                    JArray groupsJArray = new JArray();
                    // Requires a groups array in the preference center data; each group is reduced
                    // to its id and the two control states.
                    foreach (JObject jsonObject in preferenceCenterData["groups"].Children<JObject>())
                    {
                        JObject groupJson = new JObject();
                        groupJson["CustomGroupId"] = jsonObject.GetValue("CustomGroupId");
                        groupJson["uiControlState"] = jsonObject.GetValue("uiControlState");
                        groupJson["uiControlState_LI"] = jsonObject.GetValue("uiControlState_LI");

                        groupsJArray.Add(groupJson);
                    }
                    groupsData = groupsJArray;

                    // Raised before the preference center colors below are built, so a handler of
                    // this event that reads pcColors still sees the previous set.
                    OTUI_DataIsReady?.Invoke(this, EventArgs.Empty);




                    pcColors = new JObject();
                    var properties2 = preferenceCenterData.Properties().Select(p => p.Name).ToList();
                    foreach (var propName in properties2)
                    {
                        if (propName.ToString().ToLower().Contains("color"))
                        {
                            pcColors[propName] = preferenceCenterData[propName];
                        }
                    }

                    // Colors are pushed only to the page type currently shown, judged from the
                    // last file URL seen by the Navigating handler.
                    MainThread.BeginInvokeOnMainThread(() => {
                        if (currentWebPath.Contains("banner.html"))
                        {
                            browser.EvaluateJavaScriptAsync($"bannerColorsChanged({bannerColors.ToString(Formatting.None)})");
                        }
                    });

                    MainThread.BeginInvokeOnMainThread(() => {
                        if (currentWebPath.Contains("preference-center.html") || currentWebPath.Contains("purpose-details.html") || currentWebPath.Contains("sdk-list.html"))
                        {
                            browser.EvaluateJavaScriptAsync($"pcColorsChanged({pcColors.ToString(Formatting.None)})");
                        }
                    });

                    break;



                case SolviTroEvent.EventNamesEnum.DataChangedForPreferenceCenter:
                    // Only the groups are refreshed for this event; colors and data files are left
                    // as they are.
                    JObject viewData5 = CMPSDK.sharedInstance.dataForPreferenceCenter;

                    JArray groupsJArray4 = new JArray();
                    foreach (JObject jsonObject in viewData5["groups"].Children<JObject>())
                    {
                        JObject groupJson = new JObject();
                        groupJson["CustomGroupId"] = jsonObject.GetValue("CustomGroupId");
                        groupJson["uiControlState"] = jsonObject.GetValue("uiControlState");
                        groupJson["uiControlState_LI"] = jsonObject.GetValue("uiControlState_LI");
                        groupsJArray4.Add(groupJson);
                    }

                    groupsData = groupsJArray4;

                    // Sent regardless of which page is loaded.
                    MainThread.BeginInvokeOnMainThread(() => {
                        browser.EvaluateJavaScriptAsync($"groupsChanged({groupsData.ToString(Formatting.None)})");
                    });

                    break;


                case SolviTroEvent.EventNamesEnum.UserProfileSwitched:

                    // The alert needs a page to show on; with no main page the event is dropped.
                    if (Xamarin.Forms.Application.Current.MainPage != null)
                    {
                        // Requires a "message" entry in the event's property bag; without it the
                        // lookup fails before the alert is shown.
                        Xamarin.Forms.Application.Current.MainPage.DisplayAlert("User Profile Management", e.eventPropertybag["message"].ToString(), "Ok");
                    }

                    break;

                // These profile events are received and deliberately produce no action in this
                // view.
                case SolviTroEvent.EventNamesEnum.UserProfileCopied:
                case SolviTroEvent.EventNamesEnum.UserProfileDeleted:
                case SolviTroEvent.EventNamesEnum.UserProfileCreated:
                    break;
            }
        }
        #endregion
    }
}
