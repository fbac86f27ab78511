/*
 * Contract that checks whether navigating to a page is allowed, locks and unlocks that check, and
 * records the last page's URI.
 */
using System;
using Prism.Navigation;

namespace LanveDor.Services
{
    public interface ISecureNavigationService
    {
        bool CanNavigateTo(string pageName, INavigationParameters parameters = null);

        void Unlock();

        void Lock();

        void RolloverUnlock();

        void UpdateLastPage(Uri uri);
    }
}
