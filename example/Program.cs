/*
 * Writes one project's Visual Studio files from the templates: a solution file in the output
 * folder, then a C# project file and a user props file in a subfolder named after the project,
 * printing each path as it is written. The optional third argument "--source-build" picks the
 * source-build solution template and is also passed to the user props template. Placeholders the
 * host would normally fill are given empty strings here.
 */
using UnityEditor;

using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Plays the editor host's part: fills the templates and writes the solution, the app's C# project
/// and its user props file for one project.
/// </summary>
internal static class Program
{
    public static int
    Main(string[] args)
    {
        // Only an exact third argument counts. For example, "out Racer --source-build" sets this
        // to true, while "out Racer --other" leaves it false and then fails the length check below
        // with exit code 1.
        bool sourceBuild = args.Length == 3 && args[2] == "--source-build";
        if (args.Length != 2 && !sourceBuild)
        {
            Console.Error.WriteLine("usage: Example <output folder> <project name> [--source-build]");
            return 1;
        }

        string outputFolder = args[0];
        string projectName = args[1];
        string projectFolder = Path.Combine(outputFolder, projectName);
        // Creating the project subfolder also creates the output folder, so both writes below have
        // a directory to land in.
        Directory.CreateDirectory(projectFolder);

        var solutionTemplate = sourceBuild
            ? UAPCSharpTemplates.GetSourceBuildSolutionTemplate()
            : UAPCSharpTemplates.GetSolutionTemplate();
        Write(Path.Combine(outputFolder, projectName + ".sln"),
            string.Format(solutionTemplate, projectName, "", "", ""));

        // Every build type needs an entry, because the tests show a missing key throws
        // KeyNotFoundException. Native compilation is off for Debug and on for Release and Master.
        var enableDotNetNative = new Dictionary<WSABuildType, bool>
        {
            { WSABuildType.Debug, false },
            { WSABuildType.Release, true },
            { WSABuildType.Master, true }
        };
        // Placeholder 0 is the key file, 5 is the imported props file, and 7 and 8 are the root
        // namespace and assembly name, as the tests check. The rest stay empty.
        Write(Path.Combine(projectFolder, projectName + ".csproj"),
            string.Format(UAPCSharpTemplates.GetVSProjTemplate("10.0.10586.0", enableDotNetNative),
                projectName + "_TemporaryKey.pfx", "", "", "", projectName + ".props", "", projectName, projectName, ""));

        Write(Path.Combine(projectFolder, projectName + ".csproj.user"),
            UAPCSharpTemplates.GetVSProjUserPropsTemplate(sourceBuild));
        return 0;
    }

    static void
    Write(string path, string text)
    {
        // Overwrites any existing file at the path.
        File.WriteAllText(path, text);
        Console.WriteLine(path);
    }
}
