/*
 * Fills the templates with fixed names and checks the output as text or, for project and props
 * files, as MSBuild XML. The checks cover where the solution placeholders land, the source-build
 * player project's dependency and missing deploy entries, unmanaged debugging, CR LF line endings,
 * tab versus space indentation, the native toolchain switch for each configuration, and the need
 * for all three build types.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using UnityEditor;
using Xunit;

public class TemplatesTests
{
    /// <summary>
    /// Project and props elements sit in this default namespace, so every lookup must be qualified
    /// with it. Unqualified names would match nothing, and Single would throw.
    /// </summary>
    static readonly XNamespace MSBuild = "http://schemas.microsoft.com/developer/msbuild/2003";

    static string FormatSolution(string template)
    {
        return string.Format(template, "Racer", "", "", "");
    }

    /// <summary>
    /// The root namespace and assembly name differ ("Racer.Game" and "RacerApp"), so a test can
    /// tell which of placeholders 7 and 8 feeds which element.
    /// </summary>
    static string FormatProject(Dictionary<WSABuildType, bool> nativeByBuildType)
    {
        return string.Format(UAPCSharpTemplates.GetVSProjTemplate("10.0.14393.0", nativeByBuildType),
            "Racer_Key.pfx", "", "", "", "Racer.props", "", "Racer.Game", "RacerApp", "");
    }

    static Dictionary<WSABuildType, bool> Native(bool debug, bool release, bool master)
    {
        return new Dictionary<WSABuildType, bool>
        {
            { WSABuildType.Debug, debug }, { WSABuildType.Release, release }, { WSABuildType.Master, master }
        };
    }

    [Fact]
    public void SolutionNamesTheProjectAndTakesTheSplices()
    {
        // Each splice is a distinct marker, which shows where placeholders 1, 2 and 3 land: before
        // EndProject, before Global, and after the last Deploy line before EndGlobalSection.
        var text = string.Format(UAPCSharpTemplates.GetSolutionTemplate(),
            "Racer", "ONE\r\n", "TWO\r\n", "\t\tTHREE\r\n");

        Assert.Contains("\"Racer\", \"Racer\\Racer.csproj\", \"{13A45C13-3265-47B8-BC48-A553B569DF55}\"", text);
        Assert.Contains("{13A45C13-3265-47B8-BC48-A553B569DF55}.Master|x86.Deploy.0 = Master|x86", text);
        Assert.Contains("ONE\r\nEndProject\r\nTWO\r\nGlobal\r\n", text);
        Assert.Contains("Release|x86.Deploy.0 = Release|x86\r\n\t\tTHREE\r\n EndGlobalSection", text);
        Assert.DoesNotContain("B6936B32", text);
    }

    [Fact]
    public void SourceBuildSolutionBuildsThePlayerFirstWithoutDeployingIt()
    {
        var text = FormatSolution(UAPCSharpTemplates.GetSourceBuildSolutionTemplate());

        Assert.Contains("\"Racer\", \"Racer\\Racer.csproj\"", text);
        Assert.Contains("\tProjectSection(ProjectDependencies) = postProject\r\n"
            + "\t\t{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E} = {B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}\r\n", text);
        Assert.Contains("{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}.Debug|x86.Build.0 = Debug_dotnet|Win32", text);
        Assert.Contains("{B6936B32-2A3B-4BD6-8799-A7EE3C02E72E}.Master|ARM.ActiveCfg = Master_dotnet|ARM", text);
        // Checks line by line, so the player project may have Build and ActiveCfg entries but no
        // line with a Deploy entry.
        Assert.DoesNotContain(text.Split("\r\n"), line => line.Contains("B6936B32") && line.Contains("Deploy.0"));
        Assert.Contains("{13A45C13-3265-47B8-BC48-A553B569DF55}.Release|x64.Deploy.0 = Release|x64", text);
    }

    [Fact]
    public void UserPropsEnableUnmanagedDebuggingOnlyForSourceBuilds()
    {
        var source = XDocument.Parse(UAPCSharpTemplates.GetVSProjUserPropsTemplate(true));
        var plain = XDocument.Parse(UAPCSharpTemplates.GetVSProjUserPropsTemplate(false));

        // Single also asserts that exactly one such element exists.
        Assert.Equal("true", source.Descendants(MSBuild + "EnableUnmanagedDebugging").Single().Value);
        Assert.Equal("false", plain.Descendants(MSBuild + "EnableUnmanagedDebugging").Single().Value);
    }

    [Fact]
    public void ProjectCarriesTheVersionKeyAndNames()
    {
        var project = XDocument.Parse(FormatProject(Native(false, true, true)));

        Assert.Equal("10.0.14393.0", project.Descendants(MSBuild + "TargetPlatformVersion").Single().Value);
        Assert.Contains(project.Descendants(MSBuild + "SDKReference"),
            reference => (string)reference.Attribute("Include") == "WindowsMobile, Version=10.0.14393.0");
        Assert.Equal("Racer_Key.pfx", project.Descendants(MSBuild + "PackageCertificateKeyFile").Single().Value);
        Assert.Contains(project.Descendants(MSBuild + "None"), none => (string)none.Attribute("Include") == "Racer_Key.pfx");
        Assert.Contains(project.Descendants(MSBuild + "Import"), import => (string)import.Attribute("Project") == "Racer.props");
        Assert.Equal("Racer.Game", project.Descendants(MSBuild + "RootNamespace").Single().Value);
        Assert.Equal("RacerApp", project.Descendants(MSBuild + "AssemblyName").Single().Value);
        // The project holds the GUID in lower case, while the solution uses upper case for the
        // same value.
        Assert.Equal("{13a45c13-3265-47b8-bc48-a553b569df55}", project.Descendants(MSBuild + "ProjectGuid").Single().Value);
    }

    [Fact]
    public void EveryLineOfEveryTemplateEndsInCrLf()
    {
        var outputs = new[]
        {
            FormatSolution(UAPCSharpTemplates.GetSolutionTemplate()),
            FormatSolution(UAPCSharpTemplates.GetSourceBuildSolutionTemplate()),
            UAPCSharpTemplates.GetVSProjUserPropsTemplate(true),
            FormatProject(Native(true, true, true)),
        };

        foreach (var text in outputs)
        {
            // Requires at least one line break; otherwise the two checks below would pass on
            // single-line text.
            Assert.Contains("\r\n", text);
            // Removing every CR LF pair leaves any lone LF or CR behind. For example, "a\r\nb\n"
            // becomes "ab\n", which fails here.
            Assert.DoesNotContain("\n", text.Replace("\r\n", ""));
            Assert.DoesNotContain("\r", text.Replace("\r\n", ""));
        }
    }

    [Fact]
    public void SolutionsAreIndentedWithTabsWhileTheProjectKeepsSpaces()
    {
        foreach (var text in new[] { UAPCSharpTemplates.GetSolutionTemplate(), UAPCSharpTemplates.GetSourceBuildSolutionTemplate() })
        {
            // Checks the raw solution templates for four-space runs, so no indentation may use
            // spaces.
            Assert.DoesNotContain("    ", text);
            Assert.Contains("\r\n\tGlobalSection(SolutionConfigurationPlatforms) = preSolution\r\n\t\tDebug|ARM = Debug|ARM\r\n", text);
        }

        var project = FormatProject(Native(true, true, true));
        Assert.DoesNotContain("\t", project);
        Assert.Contains("\r\n  <PropertyGroup>\r\n    <Configuration Condition=", project);
    }

    [Fact]
    public void EachBuildTypeSwitchesNativeToolchainInItsOwnConfigurations()
    {
        // Mixed values make each configuration prove it reads its own build type. The expected
        // strings are capitalised, as the project holds them.
        var project = XDocument.Parse(FormatProject(Native(debug: true, release: false, master: true)));
        var expected = new Dictionary<string, string> { { "Debug", "True" }, { "Release", "False" }, { "Master", "True" } };

        foreach (var platform in new[] { "ARM", "x64", "x86" })
        {
            foreach (var buildType in expected)
            {
                // Single also asserts exactly one group for each configuration and platform pair,
                // nine in all.
                var group = project.Descendants(MSBuild + "PropertyGroup")
                    .Single(g => (string)g.Attribute("Condition") == "'$(Configuration)|$(Platform)' == '" + buildType.Key + "|" + platform + "'");
                Assert.Equal(buildType.Value, group.Element(MSBuild + "UseDotNetNativeToolchain").Value);
            }
        }
    }

    [Fact]
    public void ProjectNeedsAllThreeBuildTypes()
    {
        var withoutMaster = new Dictionary<WSABuildType, bool> { { WSABuildType.Debug, true }, { WSABuildType.Release, true } };

        // The exception comes from building the template, before any formatting takes place.
        Assert.Throws<KeyNotFoundException>(() => UAPCSharpTemplates.GetVSProjTemplate("10.0.14393.0", withoutMaster));
    }
}
