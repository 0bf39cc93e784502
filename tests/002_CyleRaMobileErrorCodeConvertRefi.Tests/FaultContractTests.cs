/*
 * Starts the API host on a free loopback port and calls the customer-token endpoint through a
 * Refit client with credentials the host refuses. It then checks that FaultContractUtil turns the
 * ApiException into a fault with the invalid-credentials code and a message, and that an exception
 * not raised by a server call converts to null.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using CyleRa.Mobile.ErrorCodeConvert.Refit.ErrorCodeConvert;
using CyleRa.Mobile.Models.DataContracts;
using CyleRa.Mobile.Models.WebFaults;
using CyleRa.Mobile.Services.AuthenticationServiceRefit;
using CyleRaApi;
using Refit;

public class FaultContractTests
{
    [Fact]
    public async Task L7_DecodesTheServerFaultOfARefusedCall()
    {
        // Port 0 makes the system choose a free port, and the listener is stopped so the host can
        // bind that same port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
        listener.Stop();
        await using var api = CyleRaApiHost.Build(url);
        await api.StartAsync();
        var refit = RestService.For<ICyleRaAuthenticationApiRefit>(new HttpClient { BaseAddress = new Uri(url) });

        var refused = await Assert.ThrowsAsync<ApiException>(() => refit.GetCustomerTokenAsync("nobody@example.com", 60, new CustomerCredentials { Password = "x" }));
        var fault = FaultContractUtil.ConvertException(refused);

        Assert.Equal(ErrorCode.UserInvalidCredentials, fault.ErrorCode);
        Assert.False(string.IsNullOrEmpty(fault.Message));
        Assert.Null(FaultContractUtil.ConvertException(new InvalidOperationException("not from the server")));
    }
}
