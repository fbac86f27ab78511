/*
 * Stores the chosen set of environment endpoints under one device-wide key. At load time it
 * applies that set by repointing each API client, the brand and the global environment name.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using LanveDor.Common;
using LanveDor.Services.Models;

namespace LanveDor.Services.Repositories
{
    public class EnvironmentRepository : BasePersistentRepository, IEnvironmentRepository
    {
        private readonly ApiClient apiClient;
        private readonly SpecialClient specialClient;
        private readonly SchedulingApiClient schedulingClient;
        private readonly ReferralApiClient referralClient;

        private readonly IBrand brand;

        /// <summary>
        /// The key carries no user id, so every user on the device shares one selection.
        /// </summary>
        private const string KEY = "SelectedEnvironment";

        public EnvironmentRepository(
            ApiClient apiClient,
            SpecialClient specialClient,
            SchedulingApiClient schedulingClient,
            ReferralApiClient referralClient,
            IBrand brand)
        {
            this.apiClient = apiClient;
            this.specialClient = specialClient;
            this.schedulingClient = schedulingClient;
            this.referralClient = referralClient;
            this.brand = brand;
        }

        public async Task<EnvironmentEndpoints> GetEnviromentEndpointsAsync()
        {
            try
            {
                return await Cache.GetObject<EnvironmentEndpoints>(KEY);
            }
            catch (KeyNotFoundException)
            {
                // Returns null instead of throwing when nothing has been stored yet.
                return null;
            }
        }

        public async Task InsertEnviromentEndpointsAsync(EnvironmentEndpoints value) => await Cache.InsertObject(KEY, value);

        public async Task LoadEnvironmentAsync()
        {
            var environment = await GetEnviromentEndpointsAsync();
            // With no stored selection, the clients keep whatever base addresses they already had.
            if (environment != null)
            {
                // ApiClient and SpecialClient both take MobileAPI. An endpoint string that is not
                // a valid absolute URI makes new Uri throw before the later clients are updated.
                apiClient.Client.BaseAddress = new Uri(environment.MobileAPI);
                specialClient.Client.BaseAddress = new Uri(environment.MobileAPI);
                referralClient.Client.BaseAddress = new Uri(environment.ReferralAPI);
                schedulingClient.Client.BaseAddress = new Uri(environment.SchedulingAPI);

                // The brand and the environment name switch only after all four addresses have
                // been set.
                brand.SwitchEnvironment(environment.OAEURL);
                Common.Environment.CurrentAPIEnvironment = environment.Name;
            }
        }
    }
}
