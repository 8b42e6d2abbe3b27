/*
 * Stand-ins for ABP's Localization, VirtualFileSystem, Validation and Ddd.Domain.Shared packages and
 * XTime's Site and Module modules, not to be had here. ABP registers the localizer factory itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    public class VirtualFileSetList : List<Assembly>
    {
        public void AddEmbedded<T>() => Add(typeof(T).Assembly);
    }
}

namespace Volo.Abp.Localization
{
    public class LocalizationResourceNameAttribute : Attribute
    {
        /// <summary>
        /// The name is dropped in this stub, unlike ABP, whose attribute keeps it in a Name
        /// property.
        /// </summary>
        public LocalizationResourceNameAttribute(string name)
        {
        }
    }

    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Add<T>(string culture) => this[typeof(T)] = new(culture);
    }

    public class LocalizationResource(string culture)
    {
        public string JsonPath { get; private set; }

        /// <summary>
        /// The base types are ignored in this stub, unlike ABP, which falls back to their texts for
        /// keys the resource lacks.
        /// </summary>
        public LocalizationResource AddBaseTypes(params Type[] types) => this;

        public LocalizationResource AddVirtualJson(string path)
        {
            // This stub keeps one culture's file path, unlike ABP, which loads every culture file
            // under the folder.
            JsonPath = $"{path}/{culture}.json";
            return this;
        }
    }

    public class JsonStringLocalizerFactory(
        IOptions<AbpLocalizationOptions> localization,
        IOptions<VirtualFileSystem.AbpVirtualFileSystemOptions> files) : IStringLocalizerFactory, ISingletonDependency
    {
        public IStringLocalizer Create(Type resourceSource)
        {
            var name = localization.Value.Resources[resourceSource].JsonPath.Replace('/', '.');
            var stream = files.Value.FileSets
                .SelectMany(a => a.GetManifestResourceNames().Where(n => n.EndsWith(name)).Select(a.GetManifestResourceStream))
                .First();
            return new JsonStringLocalizer(JsonNode.Parse(stream)["texts"].AsObject().ToDictionary(p => p.Key, p => (string)p.Value));
        }

        public IStringLocalizer Create(string baseName, string location) => throw new NotSupportedException();
    }

    public class JsonStringLocalizer(Dictionary<string, string> texts) : IStringLocalizer
    {
        public LocalizedString this[string name] => new(name, texts.GetValueOrDefault(name, name), !texts.ContainsKey(name));

        public LocalizedString this[string name, params object[] arguments] =>
            new(name, string.Format(this[name], arguments), this[name].ResourceNotFound);

        public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) => texts.Keys.Select(name => this[name]);
    }
}

namespace Volo.Abp.Localization.ExceptionHandling
{
    public class AbpExceptionLocalizationOptions
    {
        public Dictionary<string, Type> ErrorCodeNamespaceMappings { get; } = new();

        public void MapCodeNamespace(string errorCodeNamespace, Type type) =>
            ErrorCodeNamespaceMappings[errorCodeNamespace] = type;
    }
}

namespace Volo.Abp.Validation
{
    public class AbpValidationModule : AbpModule
    {
    }
}

namespace Volo.Abp.Validation.Localization
{
    public class AbpValidationResource
    {
    }
}

namespace Volo.Abp.Domain
{
    public class AbpDddDomainSharedModule : AbpModule
    {
    }
}

namespace QuaviNia.XTime.Site
{
    public class SiteDomainSharedModule : AbpModule
    {
    }
}

namespace QuaviNia.XTime.Module
{
    public class ModuleDomainSharedModule : AbpModule
    {
    }
}
