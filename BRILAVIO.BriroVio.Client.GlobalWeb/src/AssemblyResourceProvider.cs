/*
 * Serves requests under ~/App_Resource/ from resources embedded in assemblies in the bin
 * directory, and hands every other path to the base provider. One prefix test drives existence,
 * file and cache-dependency answers, and the assembly is loaded only when the returned file is
 * opened.
 */
using System.Collections;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Caching;
using System.Web.Hosting;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    public class AssemblyResourceProvider : VirtualPathProvider
    {
        private bool IsAppResourcePath(string virtualPath)
        {
            // Paths are brought to ~/ form before the case-insensitive prefix test, so an
            // app-rooted "/App/App_Resource/x" and "~/app_resource/x" both match.
            string checkPath = VirtualPathUtility.ToAppRelative(virtualPath);

            return checkPath.StartsWith("~/App_Resource/", System.StringComparison.InvariantCultureIgnoreCase);
        }

        public override bool FileExists(string virtualPath)
        {
            // Any prefixed path counts as existing without looking at the assembly, so a wrong
            // name shows up only when Open runs.
            return IsAppResourcePath(virtualPath) || base.FileExists(virtualPath);
        }

        public override VirtualFile GetFile(string virtualPath)
        {
            if (IsAppResourcePath(virtualPath))
            {
                return new AssemblyResourceVirtualFile(virtualPath);
            }
            else
            {
                return base.GetFile(virtualPath);
            }
        }

        public override System.Web.Caching.CacheDependency GetCacheDependency(string virtualPath, IEnumerable virtualPathDependencies, System.DateTime utcStart)
        {
            if (IsAppResourcePath(virtualPath))
            {
                // Null means no cache dependency is created for these paths, so nothing on disk is
                // watched for them.
                return null;
            }
            else
            {
                return base.GetCacheDependency(virtualPath, virtualPathDependencies, utcStart);
            }
        }
    }

    public class AssemblyResourceVirtualFile : VirtualFile
    {
        private string path;

        public AssemblyResourceVirtualFile(string virtualPath)
            : base(virtualPath)
        {
            path = VirtualPathUtility.ToAppRelative(virtualPath);
        }

        /// <summary>
        /// Zobrazi pozadovany soubor
        /// </summary>
        /// <returns>Obsah pozadovaneho souboru</returns>
        public override System.IO.Stream Open()
        {
            // Format odkazu: ~/App_Resource/{ProjectName}/{ResourceFile}
            string[] parts = path.Split('/');
            // For "~/App_Resource/A.dll/A.img.png" the split yields "~", "App_Resource", "A.dll",
            // "A.img.png": index 2 names the assembly file in bin, index 3 the full manifest
            // resource name, and later segments are ignored.
            var assemblyName = parts[2];
            // {ProjectName}
            var resPath = parts[3];
            // {ResourceFile}
            assemblyName = Path.Combine(HttpRuntime.BinDirectory, assemblyName);
            var resAssembly = Assembly.LoadFile(assemblyName);

            if (resAssembly != null)
            {
                return resAssembly.GetManifestResourceStream((resPath));
            }

            return null;
        }
    }
}
