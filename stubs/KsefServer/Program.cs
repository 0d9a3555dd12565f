// Stands in for the KSeF 2.0 API (a test/dev stand-in): starts the server by hand.
// Start: dotnet run --project stubs/KsefServer -- --urls http://127.0.0.1:5080 "--SeedToken=1111111111|moj-token"
// Settings (command line or any ASP.NET Core configuration source):
//   --urls http://127.0.0.1:PORT           loopback address only (default http://127.0.0.1:5000; port 0 = a free port)
//   --SeedToken=NIP|TOKEN[,NIP|TOKEN...]   active KSeF tokens created at start (text after the first '|' is the token),
//                                          so that the first login by KSeF token is possible
//   --SeedEntityRole=NIP|ROLE[,NIP|ROLE...] entity roles of a context (ROLE: CourtBailiff, EnforcementAuthority, LocalGovernmentUnit,
//                                          LocalGovernmentSubUnit, VatGroupUnit, VatGroupSubUnit), answered by permissions/query/entities/roles
//   --ProxyTargetHeader=NAME               header with the KSeF address sent by a client in proxy mode (ProxyRealTargetUrlHeader;
//                                          default Talberix-Target); such requests go to the proxy side (Proxy.cs)
// In tests: var app = KsefServer.KsefServerApp.Build(["--urls", "http://127.0.0.1:0"]); await app.StartAsync(); app.Urls...
KsefServer.KsefServerApp.Build(args).Run();
