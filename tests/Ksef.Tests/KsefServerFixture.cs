/*
 * Starts the KsefServer app once per test class on a port the OS picks (port 0 on loopback). It
 * seeds the login token for Nip and two entity roles. Url holds the bound address, which is known
 * only after StartAsync.
 */
using Microsoft.AspNetCore.Builder;

namespace Ksef.Tests;

/// <summary>
/// Zastępczy serwer KSeF (stubs/KsefServer) uruchomiony w procesie testów na wolnym porcie 127.0.0.1
/// </summary>
public sealed class KsefServerFixture : IAsyncLifetime
{
    public const string Nip = "5260250274";
    public const string KsefToken = "TEST-TOKEN-5260250274";

    public WebApplication App { get; private set; }
    public string Url { get; private set; }

    public async Task InitializeAsync()
    {
        App = KsefServer.KsefServerApp.Build(new[] { "--urls", "http://127.0.0.1:0", $"--SeedToken={Nip}|{KsefToken}", $"--SeedEntityRole={Nip}|VatGroupUnit,{Nip}|LocalGovernmentUnit" });
        await App.StartAsync();
        Url = App.Urls.First();
    }

    public async Task DisposeAsync() => await App.DisposeAsync();
}
