/*
 * Checks the session's diagnostics against the in-process server. Once an event name is registered
 * with AddLoggedEvent and TempFolder is set, one status call should write a single text file at
 * TempFolder/yyyy/yyyy-MM-dd/GetSessionStatus.txt. The trace listener should also collect the
 * session's progress messages.
 */
using Talberix.KSeF.Communication;

namespace Ksef.Tests;

public class DiagnosticsTests : IClassFixture<KsefServerFixture>
{
    private readonly KsefServerFixture server;

    public DiagnosticsTests(KsefServerFixture server) => this.server = server;

    [Fact]
    public void RequestLogIsWrittenUnderTempFolderAndTraceListIsFilled()
    {
        var tempFolder = Path.Combine(Path.GetTempPath(), "ksef-log-" + Guid.NewGuid().ToString("N"));
        var trace = new TraceListenerList();
        var session = OnlineSessionTests.TokenSession(server.Url);
        session.TraceListener = trace;
        session.TempFolder = tempFolder;
        // AuthorizationInit runs with logging set up but its event is not registered, so the
        // single-file assertion expects only GetSessionStatus to be written.
        session.AddLoggedEvent(nameof(OnlineSession.GetSessionStatus));

        Assert.True(session.AuthorizationInit(KsefServerFixture.Nip));
        session.GetSessionStatus("20261213-SO-0000000000-0000000000-00");

        var log = Assert.Single(Directory.GetFiles(tempFolder, "*.txt", SearchOption.AllDirectories));
        Assert.Equal(Path.Combine(tempFolder, DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("yyyy-MM-dd"), "GetSessionStatus.txt"), log);
        var content = File.ReadAllText(log);
        Assert.Contains("/api/v2/sessions/20261213-SO-0000000000-0000000000-00", content);
        Assert.Contains("Status odpowiedzi:", content);
        Assert.Contains(trace.Entries, e => e.Message.Contains("Sprawdzam status sesji"));
        Directory.Delete(tempFolder, true);
    }
}
