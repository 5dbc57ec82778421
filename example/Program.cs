// Stands in for an Umbraco site: composes Umbraco as a site's start-up does, then parses one value.
using System.Reflection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Umbraco.Cms.Core.Composing;
using Umbraco.Cms.Core.DependencyInjection;
using Umbraco.Cms.Core.Models.PublishedContent;
using Umbraco.Extensions;
using DormeTix.Search.Builder;

using var site = ExampleSite.Start(Assembly.GetEntryAssembly());
var parser = site.GetRequiredService<SearchParserCollection>().First(x => x.EditorAlias == args[0]);
foreach (var result in parser.Parse(args[1]))
{
    Console.WriteLine($"{result.EditorAlias}: {result.Keywords}");
}

/// <summary>
/// Does the host's part: Umbraco's builder finds and runs the composers, and the services that a
/// site provides are added.
/// </summary>
public static class ExampleSite
{
    public static ServiceProvider Start(Assembly entryAssembly)
    {
        var services = new ServiceCollection();
        var config = new ConfigurationBuilder().Build();
        var assemblyProvider = new DefaultUmbracoAssemblyProvider(entryAssembly, NullLoggerFactory.Instance);
        var typeFinder = new TypeFinder(NullLogger<TypeFinder>.Instance, assemblyProvider, null);
        var typeLoader = new TypeLoader(typeFinder, NullLogger<TypeLoader>.Instance);

        var builder = new UmbracoBuilder(services, config, typeLoader);
        builder.AddComposers();
        builder.Build();

        services.AddLogging();
        services.AddSingleton<IPublishedValueFallback, NoopPublishedValueFallback>();
        return services.BuildServiceProvider();
    }
}
