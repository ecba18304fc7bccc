namespace Brarovo.Front.Api.ZalriZo
{
    using System;

    [System.CodeDom.Compiler.GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.5.119.9565")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal static class ThisAssembly
    {
        /// <summary>
        /// Gets the configuration of this assembly.
        /// </summary>
        internal const string AssemblyConfiguration = "Release";

        internal const string AssemblyFileVersion = "0.1.1.47963";

        internal const string AssemblyInformationalVersion = "0.1.1+bb5b5ac12f";

        internal const string AssemblyName = "Brarovo.Front.Api.ZalriZo";

        internal const string AssemblyTitle = "Brarovo.Front.Api.ZalriZo";

        internal const string AssemblyVersion = "0.1.1.47963";

        /// <summary>
        /// Gets the Git object name of the repo at the time of build.
        /// </summary>
        internal const string GitCommitId = "bb5b5ac12f8a773384a36db538c14bb7932cf225";

        internal const bool IsPrerelease = false;

        internal const bool IsPublicRelease = true;

        internal const string RootNamespace = "Brarovo.Front.Api.ZalriZo";

        /// <summary>
        /// Gets the date of the commit at the time of build.
        /// </summary>
        internal static readonly DateTime GitCommitDate = new DateTime(638035003620000000L, DateTimeKind.Utc);
    }
}
