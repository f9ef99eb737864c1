using System.IO;
using DORNELIN;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;

var builder = WebApplication.CreateBuilder(args);
// The pages have no event handlers, so they are rendered on the server as static HTML only.
builder.Services.AddRazorComponents();

var app = builder.Build();
// The pictures under wwwroot, then the npm packages' files under "/lib".
app.UseStaticFiles();
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "node_modules")),
    RequestPath = "/lib"
});
app.UseAntiforgery();
app.MapRazorComponents<App>();
app.Run();
