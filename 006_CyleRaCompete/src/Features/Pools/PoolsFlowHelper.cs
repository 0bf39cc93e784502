/*
 * Static shortcuts that fetch PoolsFlowViewModel from the locator on every call and forward
 * sign-in, sign-up and connected-account requests to it.
 */
using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.Features.Pools
{
    public static class PoolsFlowHelper
    {
        private static PoolsFlowViewModel FlowViewModel => Bootstrapping.Locator.Get<PoolsFlowViewModel>();
        public static void OpenSignIn()
        {
            FlowViewModel.OpenSignIn();
        }

        public static void OpenSignUp()
        {
            FlowViewModel.OpenSignUp();
        }

        public static async Task<bool> HasConnectedAccount()
        {
            return await FlowViewModel.HasConnectedAccount();
        }
    }
}
