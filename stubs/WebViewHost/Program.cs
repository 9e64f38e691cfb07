// Stand-in for MAUI's BlazorWebView, which does not run on these machines: it serves the app's
// wwwroot at the root and renders Routes as interactive server components, with the services that
// MauiProgram registers, as the phone's webview would show them.
using BestFrenchNovels;
using WebViewHost;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
MauiProgram.RegisterServices(builder.Services);

var app = builder.Build();
app.UseStatusCodePagesWithReExecute("/not-found", createScopeForStatusCodePages: true);
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>()
    .AddInteractiveServerRenderMode()
    .AddAdditionalAssemblies(typeof(MauiProgram).Assembly);

app.Run();
