using System;
using Brametix.Global.Models.Domain.Entities;
using Brametix.Global.Models.Domain.Entities.Features;

					
namespace Brametix.Global.Models.Domain.Entities.Features
{
  /// <summary>
  /// Определяет, какие модули включены, по ключу модуля.
  /// </summary>
  [Obsolete]
  public static class Modules
  {
    /// <summary>
    /// The keys are readonly and set only in the static constructor, so they cannot change after
    /// initialization.
    /// </summary>
    private static readonly Guid DRModuleKey;
    private static readonly Guid RPModuleKey;
    private static readonly Guid PIModuleKey;
    private static readonly Guid IMModuleKey; 
    private static readonly Guid WFModuleKey; 
    private static readonly Guid IPModuleKey;
    private static readonly Guid PMModuleKey;

    /// <summary>
    /// Инициализирует внутренние ключи модулей
    /// </summary>
    [Obsolete]
    static Modules()
    {
      // These keys are fixed, so the check only passes for these exact values. Their strings are
      // parsed once, before the class is first used. A malformed string would make any member
      // throw a TypeInitializationException rather than fail later.
      DRModuleKey = new Guid("ACFCD28A-18F9-41DB-AD67-F2FC122D90E4");
      RPModuleKey = new Guid("E538891E-3EB3-994A-B102-8250DF3F9D37");
      PIModuleKey = new Guid("79F3FE67-BFE7-4AC1-9BB5-33F7AEAECCAA");
      IMModuleKey = new Guid("F1B40B20-3220-E24A-A022-8B49A060D37C");
      WFModuleKey = new Guid("927250EF-388B-4EFD-B1C1-36EFECCF59AF");
      IPModuleKey = new Guid("3383644B-AC27-4C4F-B8B0-062F7994681B");
      PMModuleKey = new Guid("CDE683CF-EE7B-418C-9D7E-F839E671F26F");
    }
  
    /// <summary>
    /// Определяет, включен ли модуль DR.
    /// </summary>
    /// <param name="moduleKey">Ключ модуля.</param>
    /// <returns>Всегда False.</returns>
    [Obsolete]
    public static bool IsDREnabled(Guid moduleKey)
    {
      // The key is ignored, so this returns false for every input, DRModuleKey included. A caller
      // can never turn DR on by supplying a key.
      return false;
    }

    /// <summary>
    /// Определяет, включен ли модуль RP.
    /// </summary>
    /// <param name="moduleKey">Ключ модуля.</param>
    /// <returns>True, если модуль разрешен, в противном случае - False.</returns>
    [Obsolete]
    public static bool IsRPEnabled(Guid moduleKey)
    {
      // Guid equality compares values, not references. The seven keys differ, so one key enables
      // at most one of these modules.
      return moduleKey == RPModuleKey;
    }

    /// <summary>
    /// Определяет, включен ли модуль PI.
    /// </summary>
    /// <param name="moduleKey">Ключ модуля.</param>
    /// <returns>True, если модуль разрешен, в противном случае - False.</returns>
    [Obsolete]
    public static bool IsPIEnabled(Guid moduleKey)
    {
      return moduleKey == PIModuleKey;
    }

    /// <summary>
    /// Определяет, включен ли модуль IM.
    /// </summary>
    /// <param name="moduleKey">Ключ модуля.</param>
    /// <returns>True, если модуль разрешен, в противном случае - False.</returns>
    [Obsolete]
    public static bool IsIMEnabled(Guid moduleKey)
    {
      return moduleKey == IMModuleKey;
    }

    /// <summary>
    /// Определяет, включен ли модуль WF.
    /// </summary>
    /// <param name="moduleKey">Ключ модуля.</param>
    /// <returns>True, если модуль разрешен, в противном случае - False.</returns>
    [Obsolete]
    public static bool IsWFEnabled(Guid moduleKey)
    {
      return moduleKey == WFModuleKey;
    }

    /// <summary>
    /// Определяет, включен ли модуль IP.
    /// </summary>
    /// <param name="moduleKey">Ключ модуля.</param>
    /// <returns>True, если модуль разрешен, в противном случае - False.</returns>
    [Obsolete]
    public static bool IsIPEnabled(Guid moduleKey)
    {
      return moduleKey == IPModuleKey;
    }

    /// <summary>
    /// Определяет, включен ли модуль PM.
    /// </summary>
    /// <param name="moduleKey">Ключ модуля.</param>
    /// <returns>True, если модуль разрешен, в противном случае - False.</returns>
    [Obsolete]
    public static bool IsPMEnabled(Guid moduleKey)
    {
      return moduleKey == PMModuleKey;
    }
  }
}
