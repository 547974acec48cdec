/*
 * Configures services and the request pipeline for an MVC app that hosts an Angular client.
 * ConfigureServices registers the global exception filter, controllers, the file service and the
 * built client's folder. Configure puts error handling first and the SPA handler last, so the SPA
 * handler catches any request no endpoint matched.
 */
using Dorneno.Prinolor.Web.Chat.Filters;
using Dorneno.Prinolor.Web.Chat.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.SpaServices.AngularCli;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace Dorneno.Prinolor.Web.Chat
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
            // Adding the filter by type lets MVC create it with its constructor dependencies from
            // the container.
            services.AddMvc(options => { options.Filters.Add(typeof(HttpGlobalExceptionFilter)); });
            services.AddControllersWithViews();
            services.AddHttpContextAccessor();
            // Transient: each controller instance gets its own FileService, which holds no state.
            services.AddTransient<IFileService, FileService>();
            services.AddSpaStaticFiles(configuration => { configuration.RootPath = "ClientApp/dist"; });
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }
            else
            {
                app.UseExceptionHandler("/Error");
                app.UseHsts();
            }

            app.UseHttpsRedirection();
            app.UseStaticFiles();
            // In Development the built files are not served; the Angular CLI server supplies the
            // client instead.
            if (!env.IsDevelopment()) app.UseSpaStaticFiles();

            app.UseRouting();

            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllerRoute("default",
                    "{controller}/{action=Index}/{id?}");
            });

            app.UseSpa(spa =>
            {
                spa.Options.SourcePath = "ClientApp";

                // Runs the client's npm script named start and proxies requests to it.
                if (env.IsDevelopment()) spa.UseAngularCliServer("start");
            });
        }
    }
}
