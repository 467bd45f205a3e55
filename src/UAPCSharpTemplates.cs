/*
 * Builds the text of a Visual Studio solution and a C# UWP project as strings. The two solution
 * templates and the project template still hold numbered placeholders and doubled braces, so a
 * caller must pass them through string.Format before use. The user props template has no
 * placeholders. The project GUID 13A45C13-3265-47B8-BC48-A553B569DF55 appears both in the
 * solution's project entry and in the project's ProjectGuid, which links the two files. Every
 * method hands its finished text to MetroVisualStudioSolutionHelper.FixLineEndings as its last
 * step.
 */
using UnityEditor;

using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Stateless static holder of template text: each method builds a fresh string on every call and no
/// field or order of calls is involved.
/// </summary>
internal static class UAPCSharpTemplates
{
    /// <summary>
    /// Returns the solution template for the plain build. Placeholder {0} is the project name, used
    /// both as its display name and in the relative path {0}\{0}.csproj. {1} is spliced just before
    /// the project's EndProject. {2} sits between EndProject and Global. {3} goes at the end of the
    /// ProjectConfigurationPlatforms section, before its EndGlobalSection. The template declares 3
    /// configurations times 3 platforms, giving 9 solution configurations. Each one maps to the
    /// project with ActiveCfg, Build.0 and Deploy.0 lines, for 27 mapping lines.
    /// </summary>
    public static string
    GetSolutionTemplate()
    {
        // The doubled braces around each GUID are string.Format escapes and only collapse to
        // single braces once a caller formats the result. Replace runs before the helper call and
        // turns every run of four spaces into a tab, so the section indentation becomes tabs. Text
        // substituted later for {1} to {3} is not touched by it. The verbatim literal opens with a
        // line break, so the text starts with an empty line before the format header.
        return MetroVisualStudioSolutionHelper.FixLineEndings(
@"
Microsoft Visual Studio Solution File, Format Version 12.00
# Visual Studio 14
VisualStudioVersion = 14.0.22512.0
MinimumVisualStudioVersion = 10.0.40219.1
Project(""{{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}}"") = ""{0}"", ""{0}\{0}.csproj"", ""{{13A45C13-3265-47B8-BC48-A553B569DF55}}""
{1}EndProject
{2}Global
    GlobalSection(SolutionConfigurationPlatforms) = preSolution
        Debug|ARM = Debug|ARM
        Debug|x64 = Debug|x64
        Debug|x86 = Debug|x86
        Master|ARM = Master|ARM
        Master|x64 = Master|x64
        Master|x86 = Master|x86
        Release|ARM = Release|ARM
        Release|x64 = Release|x64
        Release|x86 = Release|x86
    EndGlobalSection
    GlobalSection(ProjectConfigurationPlatforms) = postSolution
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|ARM.ActiveCfg = Debug|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|ARM.Build.0 = Debug|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|ARM.Deploy.0 = Debug|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|x64.ActiveCfg = Debug|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|x64.Build.0 = Debug|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|x64.Deploy.0 = Debug|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|x86.ActiveCfg = Debug|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|x86.Build.0 = Debug|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|x86.Deploy.0 = Debug|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|ARM.ActiveCfg = Master|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|ARM.Build.0 = Master|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|ARM.Deploy.0 = Master|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|x64.ActiveCfg = Master|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|x64.Build.0 = Master|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|x64.Deploy.0 = Master|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|x86.ActiveCfg = Master|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|x86.Build.0 = Master|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|x86.Deploy.0 = Master|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|ARM.ActiveCfg = Release|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|ARM.Build.0 = Release|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|ARM.Deploy.0 = Release|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|x64.ActiveCfg = Release|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|x64.Build.0 = Release|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|x64.Deploy.0 = Release|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|x86.ActiveCfg = Release|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|x86.Build.0 = Release|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|x86.Deploy.0 = Release|x86
{3} EndGlobalSection
    GlobalSection(SolutionProperties) = preSolution
        HideSolutionNode = FALSE
    EndGlobalSection
EndGlobal
".Replace("    ", "\t"));
    }

    /// <summary>
    /// Same layout as GetSolutionTemplate, with two additions. The main project gains a
    /// ProjectDependencies section naming the B6936B32 project, so that project builds first. The
    /// configuration section also maps that project for all 9 solution configurations. Each maps to
    /// the same name with a _dotnet suffix, and the x86 platform maps to Win32 (for example
    /// Release|x86 becomes Release_dotnet|Win32). It gets only ActiveCfg and Build.0 lines, 18 in
    /// all, with no Deploy.0. The placeholders {0} to {3} keep the same positions as in the plain
    /// template.
    /// </summary>
    public static string
    GetSourceBuildSolutionTemplate()
    {
        // As in the plain template, tabs replace four-space runs before the helper runs. Braces
        // still need a later string.Format to collapse.
        return MetroVisualStudioSolutionHelper.FixLineEndings(
@"
Microsoft Visual Studio Solution File, Format Version 12.00
# Visual Studio 14
VisualStudioVersion = 14.0.22512.0
MinimumVisualStudioVersion = 10.0.40219.1
Project(""{{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}}"") = ""{0}"", ""{0}\{0}.csproj"", ""{{13A45C13-3265-47B8-BC48-A553B569DF55}}""
    ProjectSection(ProjectDependencies) = postProject
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}} = {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}
    EndProjectSection
{1}EndProject
{2}Global
    GlobalSection(SolutionConfigurationPlatforms) = preSolution
        Debug|ARM = Debug|ARM
        Debug|x64 = Debug|x64
        Debug|x86 = Debug|x86
        Master|ARM = Master|ARM
        Master|x64 = Master|x64
        Master|x86 = Master|x86
        Release|ARM = Release|ARM
        Release|x64 = Release|x64
        Release|x86 = Release|x86
    EndGlobalSection
    GlobalSection(ProjectConfigurationPlatforms) = postSolution
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|ARM.ActiveCfg = Debug|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|ARM.Build.0 = Debug|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|ARM.Deploy.0 = Debug|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|x64.ActiveCfg = Debug|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|x64.Build.0 = Debug|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|x64.Deploy.0 = Debug|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|x86.ActiveCfg = Debug|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|x86.Build.0 = Debug|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Debug|x86.Deploy.0 = Debug|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|ARM.ActiveCfg = Master|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|ARM.Build.0 = Master|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|ARM.Deploy.0 = Master|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|x64.ActiveCfg = Master|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|x64.Build.0 = Master|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|x64.Deploy.0 = Master|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|x86.ActiveCfg = Master|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|x86.Build.0 = Master|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Master|x86.Deploy.0 = Master|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|ARM.ActiveCfg = Release|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|ARM.Build.0 = Release|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|ARM.Deploy.0 = Release|ARM
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|x64.ActiveCfg = Release|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|x64.Build.0 = Release|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|x64.Deploy.0 = Release|x64
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|x86.ActiveCfg = Release|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|x86.Build.0 = Release|x86
        {{13A45C13-3265-47B8-BC48-A553B569DF55}}.Release|x86.Deploy.0 = Release|x86
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Debug|ARM.ActiveCfg = Debug_dotnet|ARM
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Debug|ARM.Build.0 = Debug_dotnet|ARM
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Debug|x64.ActiveCfg = Debug_dotnet|x64
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Debug|x64.Build.0 = Debug_dotnet|x64
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Debug|x86.ActiveCfg = Debug_dotnet|Win32
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Debug|x86.Build.0 = Debug_dotnet|Win32
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Master|ARM.ActiveCfg = Master_dotnet|ARM
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Master|ARM.Build.0 = Master_dotnet|ARM
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Master|x64.ActiveCfg = Master_dotnet|x64
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Master|x64.Build.0 = Master_dotnet|x64
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Master|x86.ActiveCfg = Master_dotnet|Win32
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Master|x86.Build.0 = Master_dotnet|Win32
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Release|ARM.ActiveCfg = Release_dotnet|ARM
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Release|ARM.Build.0 = Release_dotnet|ARM
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Release|x64.ActiveCfg = Release_dotnet|x64
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Release|x64.Build.0 = Release_dotnet|x64
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Release|x86.ActiveCfg = Release_dotnet|Win32
        {{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}}.Release|x86.Build.0 = Release_dotnet|Win32
{3} EndGlobalSection
    GlobalSection(SolutionProperties) = preSolution
        HideSolutionNode = FALSE
    EndGlobalSection
EndGlobal
".Replace("    ", "\t"));
    }

    /// <summary>
    /// Returns a complete user-level MSBuild file that only sets EnableUnmanagedDebugging. It is
    /// "true" when sourceBuild is set and "false" otherwise. The caller gets finished text with no
    /// placeholders.
    /// </summary>
    public static string
    GetVSProjUserPropsTemplate(bool sourceBuild)
    {
        // string.Format is given no arguments, and the text has no braces, so it returns the
        // string unchanged. Adding a literal brace here would make Format throw unless the brace
        // is doubled. The text starts directly with the XML declaration, since a declaration may
        // only appear at the very start of the document. The indentation keeps spaces because no
        // tab replacement is applied.
        var content = string.Format(
@"<?xml version=""1.0"" encoding=""utf-8""?>
<Project ToolsVersion=""14.0"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <PropertyGroup>
    <EnableUnmanagedDebugging>" + (sourceBuild ? "true" : "false") + @"</EnableUnmanagedDebugging>
  </PropertyGroup>
</Project>");
        // Unlike the solution templates, no tab replacement happens before this helper call.
        return MetroVisualStudioSolutionHelper.FixLineEndings(content);
    }

    /// <summary>
    /// Builds the C# UWP project template. The version is concatenated in right away, as
    /// TargetPlatformVersion and as the version of the WindowsMobile SDK reference. Every other
    /// value is left as a placeholder for a later string.Format. {0} is the certificate key file,
    /// used for PackageCertificateKeyFile and as a None item. {4} is a project imported near the
    /// top, and {6} and {7} fill RootNamespace and AssemblyName. {2} adds lines inside the main
    /// PropertyGroup, and {1} adds items before the Data\** content item. {5} comes before the
    /// reference ItemGroup, {3} before the XAML targets import, and {8} before the closing Project
    /// tag.
    /// </summary>
    public static string
    GetVSProjTemplate(string version, Dictionary<WSABuildType, bool> enableDotNetNative)
    {
        // The indexer throws KeyNotFoundException if the dictionary lacks Debug, Release or
        // Master, so a caller must supply all three keys. Each flag is shared across platforms.
        // For example, the Release value lands in the Release|ARM, Release|x64 and Release|x86
        // groups alike.
        bool enabledForDebug = enableDotNetNative[WSABuildType.Debug];
        // Used for the three Release platform groups.
        bool enabledForRelease = enableDotNetNative[WSABuildType.Release];
        // Used for the three Master platform groups.
        bool enabledForMaster = enableDotNetNative[WSABuildType.Master];

        // Concatenating a bool writes "True" or "False" into UseDotNetNativeToolchain. Debug
        // groups define DEBUG, emit full symbols and skip Optimize. Release and Master groups
        // optimize with pdbonly symbols and differ only in output folder and toolchain flag.
        // UnityBits becomes 64 for x64 and 32 for any other platform. The player references
        // resolve through ..\Players\$(PlatformTarget)\$(Configuration), so that folder needs one
        // subfolder per platform and configuration. "&lt;" is the XML escape needed for the
        // less-than test in the VisualStudioVersion condition.
        var content =
@"<?xml version=""1.0"" encoding=""utf-8""?>
<Project ToolsVersion=""14.0"" DefaultTargets=""Build"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <Import Project=""$(MSBuildExtensionsPath)\$(MSBuildToolsVersion)\Microsoft.Common.props"" Condition=""Exists('$(MSBuildExtensionsPath)\$(MSBuildToolsVersion)\Microsoft.Common.props')"" />
  <Import Project=""{4}"" />
  <PropertyGroup>
    <Configuration Condition="" '$(Configuration)' == '' "">Debug</Configuration>
    <Platform Condition="" '$(Platform)' == '' "">AnyCPU</Platform>
    <ProjectGuid>{{13a45c13-3265-47b8-bc48-a553b569df55}}</ProjectGuid>
    <OutputType>AppContainerExe</OutputType>
    <AppDesignerFolder>Properties</AppDesignerFolder>
    <RootNamespace>{6}</RootNamespace>
    <AssemblyName>{7}</AssemblyName>
    <DefaultLanguage>en-US</DefaultLanguage>
    <TargetPlatformIdentifier>UAP</TargetPlatformIdentifier>
    <TargetPlatformVersion>" + version + @"</TargetPlatformVersion>
    <TargetPlatformMinVersion>10.0.10240.0</TargetPlatformMinVersion>
    <MinimumVisualStudioVersion>14</MinimumVisualStudioVersion>
    <EnableDotNetNativeCompatibleProfile>true</EnableDotNetNativeCompatibleProfile>
    <FileAlignment>512</FileAlignment>
    <ProjectTypeGuids>{{A5A43C5B-DE2A-4C0C-9213-0A381AF9435A}};{{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}}</ProjectTypeGuids>
    <PackageCertificateKeyFile>{0}</PackageCertificateKeyFile>
    <AppxPackageSigningEnabled>true</AppxPackageSigningEnabled>
    <PlatformShortName>$(Platform)</PlatformShortName>
{2}  </PropertyGroup>
  <PropertyGroup Condition=""'$(Configuration)|$(Platform)' == 'Debug|ARM'"">
    <DebugSymbols>true</DebugSymbols>
    <OutputPath>bin\ARM\Debug\</OutputPath>
    <DefineConstants>DEBUG;TRACE;NETFX_CORE;WINDOWS_UWP;UNITY_METRO;UNITY_WSA;UNITY_UWP;UNITY_WSA_10_0</DefineConstants>
    <NoWarn>;2008</NoWarn>
    <DebugType>full</DebugType>
    <PlatformTarget>ARM</PlatformTarget>
    <UseVSHostingProcess>false</UseVSHostingProcess>
    <ErrorReport>prompt</ErrorReport>
    <Prefer32Bit>true</Prefer32Bit>
    <UseDotNetNativeToolchain>" + enabledForDebug + @"</UseDotNetNativeToolchain>
  </PropertyGroup>
  <PropertyGroup Condition=""'$(Configuration)|$(Platform)' == 'Release|ARM'"">
    <OutputPath>bin\ARM\Release\</OutputPath>
    <DefineConstants>TRACE;NETFX_CORE;WINDOWS_UWP;UNITY_METRO;UNITY_WSA;UNITY_UWP;UNITY_WSA_10_0</DefineConstants>
    <Optimize>true</Optimize>
    <NoWarn>;2008</NoWarn>
    <DebugType>pdbonly</DebugType>
    <PlatformTarget>ARM</PlatformTarget>
    <UseVSHostingProcess>false</UseVSHostingProcess>
    <ErrorReport>prompt</ErrorReport>
    <Prefer32Bit>true</Prefer32Bit>
    <UseDotNetNativeToolchain>" + enabledForRelease + @"</UseDotNetNativeToolchain>
  </PropertyGroup>
  <PropertyGroup Condition=""'$(Configuration)|$(Platform)' == 'Master|ARM'"">
    <OutputPath>bin\ARM\Master\</OutputPath>
    <DefineConstants>TRACE;NETFX_CORE;WINDOWS_UWP;UNITY_METRO;UNITY_WSA;UNITY_UWP;UNITY_WSA_10_0</DefineConstants>
    <Optimize>true</Optimize>
    <NoWarn>;2008</NoWarn>
    <DebugType>pdbonly</DebugType>
    <PlatformTarget>ARM</PlatformTarget>
    <UseVSHostingProcess>false</UseVSHostingProcess>
    <ErrorReport>prompt</ErrorReport>
    <Prefer32Bit>true</Prefer32Bit>
    <UseDotNetNativeToolchain>" + enabledForMaster + @"</UseDotNetNativeToolchain>
  </PropertyGroup>
  <PropertyGroup Condition=""'$(Configuration)|$(Platform)' == 'Debug|x64'"">
    <DebugSymbols>true</DebugSymbols>
    <OutputPath>bin\x64\Debug\</OutputPath>
    <DefineConstants>DEBUG;TRACE;NETFX_CORE;WINDOWS_UWP;UNITY_METRO;UNITY_WSA;UNITY_UWP;UNITY_WSA_10_0</DefineConstants>
    <NoWarn>;2008</NoWarn>
    <DebugType>full</DebugType>
    <PlatformTarget>x64</PlatformTarget>
    <UseVSHostingProcess>false</UseVSHostingProcess>
    <ErrorReport>prompt</ErrorReport>
    <Prefer32Bit>true</Prefer32Bit>
    <UseDotNetNativeToolchain>" + enabledForDebug + @"</UseDotNetNativeToolchain>
  </PropertyGroup>
  <PropertyGroup Condition=""'$(Configuration)|$(Platform)' == 'Release|x64'"">
    <OutputPath>bin\x64\Release\</OutputPath>
    <DefineConstants>TRACE;NETFX_CORE;WINDOWS_UWP;UNITY_METRO;UNITY_WSA;UNITY_UWP;UNITY_WSA_10_0</DefineConstants>
    <Optimize>true</Optimize>
    <NoWarn>;2008</NoWarn>
    <DebugType>pdbonly</DebugType>
    <PlatformTarget>x64</PlatformTarget>
    <UseVSHostingProcess>false</UseVSHostingProcess>
    <ErrorReport>prompt</ErrorReport>
    <Prefer32Bit>true</Prefer32Bit>
    <UseDotNetNativeToolchain>" + enabledForRelease + @"</UseDotNetNativeToolchain>
  </PropertyGroup>
  <PropertyGroup Condition=""'$(Configuration)|$(Platform)' == 'Master|x64'"">
    <OutputPath>bin\x64\Master\</OutputPath>
    <DefineConstants>TRACE;NETFX_CORE;WINDOWS_UWP;UNITY_METRO;UNITY_WSA;UNITY_UWP;UNITY_WSA_10_0</DefineConstants>
    <Optimize>true</Optimize>
    <NoWarn>;2008</NoWarn>
    <DebugType>pdbonly</DebugType>
    <PlatformTarget>x64</PlatformTarget>
    <UseVSHostingProcess>false</UseVSHostingProcess>
    <ErrorReport>prompt</ErrorReport>
    <Prefer32Bit>true</Prefer32Bit>
    <UseDotNetNativeToolchain>" + enabledForMaster + @"</UseDotNetNativeToolchain>
  </PropertyGroup>
  <PropertyGroup Condition=""'$(Configuration)|$(Platform)' == 'Debug|x86'"">
    <DebugSymbols>true</DebugSymbols>
    <OutputPath>bin\x86\Debug\</OutputPath>
    <DefineConstants>DEBUG;TRACE;NETFX_CORE;WINDOWS_UWP;UNITY_METRO;UNITY_WSA;UNITY_UWP;UNITY_WSA_10_0</DefineConstants>
    <NoWarn>;2008</NoWarn>
    <DebugType>full</DebugType>
    <PlatformTarget>x86</PlatformTarget>
    <UseVSHostingProcess>false</UseVSHostingProcess>
    <ErrorReport>prompt</ErrorReport>
    <Prefer32Bit>true</Prefer32Bit>
    <UseDotNetNativeToolchain>" + enabledForDebug + @"</UseDotNetNativeToolchain>
  </PropertyGroup>
  <PropertyGroup Condition=""'$(Configuration)|$(Platform)' == 'Release|x86'"">
    <OutputPath>bin\x86\Release\</OutputPath>
    <DefineConstants>TRACE;NETFX_CORE;WINDOWS_UWP;UNITY_METRO;UNITY_WSA;UNITY_UWP;UNITY_WSA_10_0</DefineConstants>
    <Optimize>true</Optimize>
    <NoWarn>;2008</NoWarn>
    <DebugType>pdbonly</DebugType>
    <PlatformTarget>x86</PlatformTarget>
    <UseVSHostingProcess>false</UseVSHostingProcess>
    <ErrorReport>prompt</ErrorReport>
    <Prefer32Bit>true</Prefer32Bit>
    <UseDotNetNativeToolchain>" + enabledForRelease + @"</UseDotNetNativeToolchain>
  </PropertyGroup>
  <PropertyGroup Condition=""'$(Configuration)|$(Platform)' == 'Master|x86'"">
    <OutputPath>bin\x86\Master\</OutputPath>
    <DefineConstants>TRACE;NETFX_CORE;WINDOWS_UWP;UNITY_METRO;UNITY_WSA;UNITY_UWP;UNITY_WSA_10_0</DefineConstants>
    <Optimize>true</Optimize>
    <NoWarn>;2008</NoWarn>
    <DebugType>pdbonly</DebugType>
    <PlatformTarget>x86</PlatformTarget>
    <UseVSHostingProcess>false</UseVSHostingProcess>
    <ErrorReport>prompt</ErrorReport>
    <Prefer32Bit>true</Prefer32Bit>
    <UseDotNetNativeToolchain>" + enabledForMaster + @"</UseDotNetNativeToolchain>
  </PropertyGroup>
  <PropertyGroup Condition=""'$(Platform)' == 'x64'"">
    <UnityBits>64</UnityBits>
  </PropertyGroup>
  <PropertyGroup Condition=""'$(Platform)' != 'x64'"">
    <UnityBits>32</UnityBits>
  </PropertyGroup>
  <ItemGroup>
    <!-- A reference to the entire .Net Framework and Windows SDK are automatically included -->
    <None Include=""project.json"" />
    <SDKReference Include=""Microsoft.VCLibs, Version=14.0"">
      <Name>Visual C++ 2015 Runtime for Universal Windows Platform Apps</Name>
    </SDKReference>
    <SDKReference Include=""WindowsMobile, Version=" + version + @""">
      <Name>Windows Mobile Extensions for the UWP</Name>
    </SDKReference>
  </ItemGroup>
  <ItemGroup>
{1}    <Content Include=""Data\**"" />
  </ItemGroup>
  <ItemGroup>
    <AppxManifest Include=""Package.appxmanifest"">
      <SubType>Designer</SubType>
    </AppxManifest>
    <None Include=""{0}"" />
  </ItemGroup>
{5}  <ItemGroup>
    <Reference Include=""UnityPlayer"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\Players\$(PlatformTarget)\$(Configuration)\UnityPlayer.winmd</HintPath>
    </Reference>
    <Reference Include=""WinRTBridge"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\Players\$(PlatformTarget)\$(Configuration)\WinRTBridge.winmd</HintPath>
    </Reference>
    <Reference Include=""BridgeInterface"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\Players\$(PlatformTarget)\$(Configuration)\BridgeInterface.winmd</HintPath>
    </Reference>
    <Reference Include=""UnityEngineDelegates"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\Players\$(PlatformTarget)\$(Configuration)\UnityEngineDelegates.winmd</HintPath>
    </Reference>
    <Reference Include=""UnityEngineProxy"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\Players\$(PlatformTarget)\$(Configuration)\UnityEngineProxy.dll</HintPath>
    </Reference>
  </ItemGroup>
  <PropertyGroup Condition="" '$(VisualStudioVersion)' == '' or '$(VisualStudioVersion)' &lt; '14.0' "">
    <VisualStudioVersion>14.0</VisualStudioVersion>
  </PropertyGroup>
{3}  <Import Project=""$(MSBuildExtensionsPath)\Microsoft\WindowsXaml\v$(VisualStudioVersion)\Microsoft.Windows.UI.Xaml.CSharp.targets"" />
  <ItemGroup>
    <UnprocessedFile Include=""$(ProjectDir)Unprocessed\*"" />
  </ItemGroup>
  <!-- To modify your build process, add your task inside one of the targets below and uncomment it.
       Other similar extension points exist, see Microsoft.Common.targets.
  <Target Name=""BeforeBuild"">
  </Target>

  -->
  {8}
</Project>
";
        // The ProjectGuid still carries doubled braces at this point. It only matches the
        // single-brace GUID in the solution after the caller formats this string.
        return MetroVisualStudioSolutionHelper.FixLineEndings(content);
    }
}
