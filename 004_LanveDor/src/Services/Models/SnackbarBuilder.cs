/*
 * Holds the text, button keys, callbacks and analytics title for a snackbar, and turns them into a
 * Snackbar control for a given page. Build applies per-page placement from SnackbarPageSettings
 * and wires both buttons through ThrottledCommand. When the page's BindingContext is a
 * NavigationAwareViewModelBase, Build also records a display event right away. A button tap
 * records a dismiss event labelled with the English text of that button's key, then runs the
 * matching callback. The Environment alias points at LanveDor.Common.Environment rather than
 * System.Environment.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LanveDor.Services.Analytics;
using LanveDor.Common;
using LanveDor.Controls;
using LanveDor.ViewModels;
using Xamarin.Forms;
using LanveDor.Services.Providers;

namespace LanveDor.Services.Models
{
    using Environment = LanveDor.Common.Environment;

    public class SnackbarBuilder
    {
        public string Message { get; set; }
        public string AcceptButtonKey { get; set; }
        public Func<Task> AcceptButtonAction { get; set; }
        public string DismissButtonKey { get; set; }
        public Func<Task> DismissButtonAction { get; set; }
        public int Priority { get; set; }
        public ModalTitle AnalyticsTitle { get; set; }
        public bool IsGlobal { get; internal set; }
        public string CallingPage { get; internal set; }
        public string AutomationId { get; internal set; }
        public bool IsAllInLine { get; internal set; }

        /// <summary>
        /// page must be non-null, since its type and BindingContext are read without checks.
        /// </summary>
        public Snackbar Build(Page page)
        {
            // Android anchors the snackbar at the bottom of the layout; other platforms anchor it
            // at the top.
            var result = new Snackbar
            {
                Builder = this,
                VerticalOptions = Environment.IsAndroid ? LayoutOptions.End : LayoutOptions.Start
            };

            // Settings are keyed by the page's exact runtime type; a page with no entry keeps the
            // Snackbar's default animation, offsets and padding.
            if (SnackbarPageSettings.All.ContainsKey(page.GetType()))
            {
                var pageSettings = SnackbarPageSettings.All[page.GetType()];
                result.AnimationDirection = pageSettings.AnimationDirection;
                result.BottomOffset = pageSettings.BottomOffset;
                result.TranslationY = pageSettings.TranslationY;

                if (VisualDesign.IsiOS && pageSettings.NeedsStatusBarOffest)
                {
                    // On iOS, pages flagged for a status-bar offset get top padding equal to the
                    // safe-area height, or 20 on devices without safe areas.
                    result.PaddingTop = VisualDesign.HasSafeAreas ? VisualDesign.TopSafeAreaHeight : 20;
                }
            }

            result.ButtonText = ResourceHelper.GetString(AcceptButtonKey, Environment.IsAndroid);
            // The accept tap is always tracked before the optional AcceptButtonAction runs; when
            // the action is null, the tap is only recorded.
            result.ButtonCommand = new ThrottledCommand(async () =>
            {
                // Analytics - track Dismiss pill
                TrackDismissToast(AcceptButtonKey, page);
                if (AcceptButtonAction != null)
                {
                    await AcceptButtonAction();
                }
            });

            // Analytics - Display pill
            Action<string> trackDismissed = null;
            // trackDismissed stays null unless the BindingContext is a
            // NavigationAwareViewModelBase, and the display event is sent at build time, not when
            // the snackbar appears.
            if (page.BindingContext is NavigationAwareViewModelBase vm) {

                trackDismissed = (tapped) =>
                {
                    TrackDismissToast(tapped, page);
                };

                TrackDisplayToast(vm);
            }

            // if no dismiss key -> treat like a timed pop-up (ie. no close button)
            if (DismissButtonKey != null)
            {
                // Runs only when DismissButtonKey is set; without it the snackbar has no secondary
                // button and acts as a timed pop-up.
                result.SecondaryButtonText = ResourceHelper.GetString(DismissButtonKey, Environment.IsAndroid);
                result.SecondaryButtonCommand = new ThrottledCommand(async () =>
                {
                    // Analytics - track Dismiss pill
                    trackDismissed?.Invoke(DismissButtonKey);
                    if (DismissButtonAction != null)
                    {
                        await DismissButtonAction();
                    }
                });
            }

            result.Message = Message;
            result.IsAllInLine = IsAllInLine;
            return result;
        }

        /// <summary>
        /// Sends nothing when the BindingContext is not a NavigationAwareViewModelBase.
        /// Convert.ToString turns a missing current user into an empty id. A set AnalyticsTitle
        /// takes precedence over Message as the event label.
        /// </summary>
        private void TrackDismissToast(string ctaTitleKey, Page page)
        {
            if (page.BindingContext is NavigationAwareViewModelBase vm)
            {
                var userProvider = App.CurrentApp.Resolve<IUserProvider>();
                var segment = App.CurrentApp.Resolve<ISegmentAnalytics>();
                var oaeUserId = Convert.ToString(userProvider.CurrentUser?.OaeUserId);
                if (AnalyticsTitle != ModalTitle.NotUsed)
                {
                    segment.TrackDismissToastAlert(oaeUserId, AnalyticsTitle, vm.Page, ResourceHelper.GetEnglishString(ctaTitleKey));
                    return;
                }
                segment.TrackDismissToastAlert(oaeUserId, Message, vm.Page, ResourceHelper.GetEnglishString(ctaTitleKey));
            }
        }

        /// <summary>
        /// Uses the same labelling rule as TrackDismissToast: AnalyticsTitle when it is not
        /// NotUsed, otherwise the raw Message text.
        /// </summary>
        private void TrackDisplayToast(NavigationAwareViewModelBase vm)
        {
            var userProvider = App.CurrentApp.Resolve<IUserProvider>();
            var segment = App.CurrentApp.Resolve<ISegmentAnalytics>();
            var oaeUserId = Convert.ToString(userProvider.CurrentUser?.OaeUserId);
            if (AnalyticsTitle != ModalTitle.NotUsed)
            {
                segment.TrackDisplayToastAlert(oaeUserId, AnalyticsTitle, vm.Page);
                return;
            }
            segment.TrackDisplayToastAlert(oaeUserId, Message, vm.Page);
        }

        /// <summary>
        /// Compares eight members, with the callbacks checked by delegate equality (same target and
        /// method). CallingPage, AutomationId and IsAllInLine play no part.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is SnackbarBuilder builder &&
                   Message == builder.Message &&
                   AcceptButtonKey == builder.AcceptButtonKey &&
                   EqualityComparer<Func<Task>>.Default.Equals(AcceptButtonAction, builder.AcceptButtonAction) &&
                   DismissButtonKey == builder.DismissButtonKey &&
                   EqualityComparer<Func<Task>>.Default.Equals(DismissButtonAction, builder.DismissButtonAction) &&
                   Priority == builder.Priority &&
                   AnalyticsTitle == builder.AnalyticsTitle &&
                   IsGlobal == builder.IsGlobal;
        }

        /// <summary>
        /// Hashes the same eight members in the same order as Equals, so equal builders always
        /// produce equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 1177135656;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Message);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(AcceptButtonKey);
            hashCode = hashCode * -1521134295 + EqualityComparer<Func<Task>>.Default.GetHashCode(AcceptButtonAction);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DismissButtonKey);
            hashCode = hashCode * -1521134295 + EqualityComparer<Func<Task>>.Default.GetHashCode(DismissButtonAction);
            hashCode = hashCode * -1521134295 + Priority.GetHashCode();
            hashCode = hashCode * -1521134295 + AnalyticsTitle.GetHashCode();
            hashCode = hashCode * -1521134295 + IsGlobal.GetHashCode();
            return hashCode;
        }
    }
}
