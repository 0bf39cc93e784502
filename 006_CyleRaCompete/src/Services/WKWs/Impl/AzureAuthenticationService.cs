/*
 * Wraps an MSAL public client configured for Azure AD B2C to sign users in, refresh tokens and
 * sign them out. Sign-in and refresh both go through TryAzureAuthFlowAsync. It tries a silent
 * token call and falls back to an interactive prompt when MSAL asks for user interaction. Each
 * result is passed to an overridable hook, and failures become AzureAuthException or
 * AzureAuthCancelledException after further hooks run.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Services.WKWs.Interfaces;
using CyleRa.Compete.Services.WKWs.Models;
using Microsoft.Identity.Client;

namespace CyleRa.Compete.Services.WKWs.Impl;

public class AzureAuthenticationService : IAzureAuthenticationService, IDisposable
{
    private readonly IAzureClientPlatformProvider platformProvider;
    private readonly IAzureClientConfiguration clientConfig;
    /// <summary>
    /// Built once in the constructor and used by every account, token and sign-out call.
    /// </summary>
    private readonly IPublicClientApplication clientApp;

    public AzureAuthenticationService(
        IAzureClientPlatformProvider platformProvider,
        IAzureClientConfiguration clientConfig)
    {
        this.platformProvider = platformProvider ?? throw new ArgumentNullException();
        this.clientConfig = clientConfig ?? throw new ArgumentNullException();

        // The parent window is passed as a delegate, so the platform provider is read whenever an
        // interactive prompt needs it, not once here.
        this.clientApp = PublicClientApplicationBuilder
            .Create(clientConfig.ClientId)
            .WithB2CAuthority(clientConfig.B2CAuthority)
            .WithRedirectUri(clientConfig.RedirectUri)
            .WithParentActivityOrWindow(() => this.platformProvider.ParentActivityOrWindow)
            .WithIosKeychainSecurityGroup(clientConfig.IosKeychainSecurityGroup)
            .Build();
    }


    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
    }


    public IAzureClientConfiguration Configuration => this.clientConfig;

    /// <summary>
    /// Only accounts of the configured B2C sign-in flow are listed. With several, the first wins;
    /// with none, null is returned.
    /// </summary>
    public async Task<IAccount?> GetAccountAsync()
    {
        var accounts = await this.clientApp.GetAccountsAsync(this.clientConfig.B2CSignInFlow);
        return accounts.FirstOrDefault();
    }

    public async Task<AuthenticationResult?> SignInAsync()
    {
        // A null account is still passed on; the silent call then fails with
        // MsalUiRequiredException and the interactive prompt takes over.
        var account = await this.GetAccountAsync();

        return await this.TryAzureAuthFlowAsync(
            () =>
                this.clientApp.AcquireTokenSilent(this.clientConfig.Scopes, account)
                    .ExecuteAsync()
        );
    }

    public async Task SignOutAsync()
    {
        // No flow filter here, so every cached account is removed.
        var accounts = await this.clientApp.GetAccountsAsync();
        if (accounts is not null)
        {
            foreach (var account in accounts)
            {
                await this.clientApp.RemoveAsync(account);
                // A failing OnSignedOut hook is ignored so the remaining accounts are still
                // removed; a failing RemoveAsync is not caught and ends the loop.
                try
                {
                    await this.OnSignedOut(account);
                }
                catch
                {
                    // Unremarkable
                }
            }
        }
    }


    public async Task<AuthenticationResult?> RefreshTokenAsync()
    {
        var account = await this.GetAccountAsync();

        // Without a cached account no prompt is shown and null is returned; force refresh makes
        // MSAL skip a still-valid cached token.
        if (account is not null)
        {
            return await this.TryAzureAuthFlowAsync(
                () =>
                    this.clientApp.AcquireTokenSilent(this.clientConfig.Scopes, account)
                        .WithForceRefresh(true)
                        .ExecuteAsync()
            );
        }

        return null;
    }



    /// <summary>
    /// Retries once interactively on MsalUiRequiredException. The cancellation type derives from
    /// AzureAuthException, so its catch must come first. Any other exception, including one from
    /// the interactive call, is wrapped, reported to OnAuthenticationError and thrown.
    /// </summary>
    protected async Task<AuthenticationResult?> TryAzureAuthFlowAsync(Func<Task<AuthenticationResult>> authTaskFunc)
    {
        try
        {
            try
            {
                return await this.InvokeAzureAuthTaskAsync(authTaskFunc);
            }
            catch (MsalUiRequiredException)
            {
                return await this.InvokeAzureAuthTaskAsync(() =>
                    this.clientApp.AcquireTokenInteractive(this.clientConfig.Scopes)
                        .ExecuteAsync()
                );
            }
        }
        catch (AzureAuthCancelledException e)
        {
            // By default this signs every account out; its own failures are swallowed so the
            // caller still gets the cancellation.
            try
            {
                await this.OnAuthenticationCancelledAsync(e);
            }
            catch
            {
                // Unremarkable
            }

            // We didn't create the exception, so it's not technically "new" or "our" exception. Let it be thrown.
            throw e;
        }
        catch (Exception e)
        {
            // We wrap the MSAL's exceptions in our own.
            switch (e)
            {
                default:
                    var authException = new AzureAuthException("An error occurred while authenticating with Azure B2C", e);
                    try
                    {
                        await this.OnAuthenticationError(authException);
                    }
                    catch
                    {
                        // Unremarkable
                    }

                    throw authException;
            }
        }
    }

    private async Task<AuthenticationResult?> InvokeAzureAuthTaskAsync(Func<Task<AuthenticationResult>> authTaskFunc)
    {
        if (authTaskFunc == null)
        {
            throw new ArgumentNullException(nameof(authTaskFunc));
        }

        var result = await authTaskFunc();

        if (result is not null)
        {
            try
            {
                await this.OnAuthenticationResult(result);
            }
            catch (AzureAuthCancelledException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                // Any other hook failure is recast as a cancellation. For example, an override
                // that rejects a token by throwing leads to no interactive retry, because this is
                // not MsalUiRequiredException, and the caller's cancel path signs out.
                throw new AzureAuthCancelledException(null, e);
            }
        }

        return result;
    }

    protected virtual Task OnAuthenticationResult(AuthenticationResult result)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Overriding without calling the base keeps accounts signed in after a cancellation.
    /// </summary>
    protected virtual async Task OnAuthenticationCancelledAsync(AzureAuthCancelledException e)
    {
        await this.SignOutAsync();
    }

    protected virtual Task OnAuthenticationError(Exception e)
    {
        return Task.CompletedTask;
    }

    protected virtual Task OnSignedOut(IAccount account)
    {
        return Task.CompletedTask;
    }
}
