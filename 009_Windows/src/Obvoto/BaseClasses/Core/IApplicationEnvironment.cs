/*
 * Exposes the app's registry path, folders, executable path and version; the registry, data and
 * temp paths are init-only.
 */
using System;

namespace Obvoto.BaseClasses.Core;

public interface IApplicationEnvironment
{
  public string RegistryPath { get; init; }
  
  public string AppDataDirectory { get; init; }
  
  public string TmpDirectory { get; init; }
  
  public string InstallationDirectory { get; }
  
  public string ExeFilePath { get; }
  
  public Version ExeVersion { get; }
}
