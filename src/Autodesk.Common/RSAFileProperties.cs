/*
 * Compile-time string constants holding the program's version and file metadata; the version is
 * built from four parts.
 */
namespace Autodesk.Common;
using System;

class RSAFileProperties
{
  public const string Major = "40";
  public const string Minor = "0";
  public const string Patch = "0";
  public const string Compilation = "12707";

  /// <summary>
  /// This compiles as a constant only because every part is a const string; the parts join with
  /// dots, giving "40.0.0.12707".
  /// </summary>
  public const string Version = $"{Major}.{Minor}.{Patch}.{Compilation}";
  public const string Company = "Autodesk, Inc.";
  public const string Description = "Robot Structural Analysis Professional";
  public const string Product = "Robot Structural Analysis Professional 2027";
  public const string Copyright = "© 2026 Autodesk, Inc. All rights reserved.";
  public const string Trademark = "Autodesk®";
}
