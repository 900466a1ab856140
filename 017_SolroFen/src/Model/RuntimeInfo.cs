/*
 * Holds a snapshot of runtime figures for the server process: whether it runs under WOW64, the
 * processor architecture, open web sessions, process and system memory in megabytes, and licence
 * function-call counters. Every value lives in an internal field that the DataContract serializer
 * writes under its DataMember name. Each public property only returns that field, so code outside
 * the assembly can read a snapshot but not change it. Being a struct, it is copied on assignment,
 * and a default instance reads as false and zeros.
 */
namespace SolroFen.Model
{
  using Microsoft.VisualC;
  using System.CodeDom.Compiler;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.Serialization;

  /// <summary>
  /// <para>Diverse Informationen über die Laufzeitumgebung</para>
  /// </summary>
  [DataContract]
  public struct RuntimeInfo
  {
    /// <summary>
    /// Wire names drop the m_b and m_n prefixes, so a field can be renamed without changing the
    /// contract as long as its Name argument stays the same.
    /// </summary>
    [DataMember(Name="IsWow64")]
    internal bool m_bIsWow64;

    [DataMember(Name="ProcessorArchitecture")]
    internal int m_nProcessorArchitecture;

    [DataMember(Name="WebSessionCount")]
    internal int m_nWebSessionCount;

    /// <summary>
    /// Memory figures are whole megabytes held as int, so each can reach at most int.MaxValue MB
    /// and carries no fraction of a megabyte.
    /// </summary>
    [DataMember(Name="ProcessMemoryMB")]
    internal int m_nProcessMemoryMB;

    /// <summary>
    /// Stored as a whole percent, not a fraction; nothing here checks that it stays within 0 to
    /// 100.
    /// </summary>
    [DataMember(Name="MemoryConsumptionPercent")]
    internal int m_nMemoryConsumptionPercent;

    [DataMember(Name="TotalPhysicalMemoryMB")]
    internal int m_nTotalPhysicalMemoryMB;

    [DataMember(Name="AvailablePhysicalMemoryMB")]
    internal int m_nAvailablePhysicalMemoryMB;

    [DataMember(Name="TotalVirtualMemoryMB")]
    internal int m_nTotalVirtualMemoryMB;

    [DataMember(Name="AvailableVirtualMemoryMB")]
    internal int m_nAvailableVirtualMemoryMB;

    /// <summary>
    /// The four call counters are unsigned, so they never go negative; a count above int.MaxValue
    /// would wrap if a caller cast it to int.
    /// </summary>
    [DataMember(Name="FunctionCallsCurrent")]
    internal uint m_nFunctionCallsCurrent;

    [DataMember(Name="FunctionCallsMaximal")]
    internal uint m_nFunctionCallsMaximal;

    [DataMember(Name="FunctionCallsTotal")]
    internal uint m_nFunctionCallsTotal;

    [DataMember(Name="FunctionCallsParallel")]
    internal uint m_nFunctionCallsParallel;

    /// <summary>
    /// <para>Gibt an, ob das Programm als 32-Bit-Anwendung im WOW64 (Windows 32 Bit Extension für 64 Bit Windows) ausgeführt wird</para>
    /// </summary>
    public bool IsWow64
    {
      // MarshalAs U1 makes the getter's bool travel as a single byte when the property is reached
      // through interop; managed callers see an ordinary bool.
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return m_bIsWow64;
      }
    }


    /// <summary>
    /// <para>Prozessor-Architektur, mit der das Programm kompiliert wurde</para>
    /// </summary>
    public int ProcessorArchitecture
    {
      get
      {
        return m_nProcessorArchitecture;
      }
    }


    /// <summary>
    /// <para>Anzahl aktuell geöffneter SolroFen-Sessions auf dem Server unabhängig vom Ersteller</para>
    /// </summary>
    public int WebSessionCount
    {
      get
      {
        return m_nWebSessionCount;
      }
    }


    /// <summary>
    /// <para>Speichernutzung des Prozess in MegaByte</para>
    /// </summary>
    public int ProcessMemoryMB
    {
      get
      {
        return m_nProcessMemoryMB;
      }
    }


    /// <summary>
    /// <para>Prozentuale Auslastungsanzeige des Physikalischen Speichers in %</para>
    /// </summary>
    public int MemoryConsumptionPercent
    {
      get
      {
        return m_nMemoryConsumptionPercent;
      }
    }


    /// <summary>
    /// <para>Gesamter Physikalischer-Speicher in MegaByte</para>
    /// </summary>
    public int TotalPhysicalMemoryMB
    {
      get
      {
        return m_nTotalPhysicalMemoryMB;
      }
    }


    /// <summary>
    /// <para>Verfügbarer Physikalischer-Speicher in MegaByte</para>
    /// </summary>
    public int AvailablePhysicalMemoryMB
    {
      get
      {
        return m_nAvailablePhysicalMemoryMB;
      }
    }


    /// <summary>
    /// <para>Virtuelle Benutzerspeicherkapazität in MegaByte</para>
    /// </summary>
    public int TotalVirtualMemoryMB
    {
      get
      {
        return m_nTotalVirtualMemoryMB;
      }
    }


    /// <summary>
    /// <para>Noch verfügbarer virtueller Benutzerspeicher in MegaByte</para>
    /// </summary>
    public int AvailableVirtualMemoryMB
    {
      get
      {
        return m_nAvailableVirtualMemoryMB;
      }
    }


    /// <summary>
    /// <para>Aktuelle Funktionsaufrufe für die gültige Produktlizenz</para>
    /// </summary>
    public uint FunctionCallsCurrent
    {
      get
      {
        return m_nFunctionCallsCurrent;
      }
    }


    /// <summary>
    /// <para>Maximale Anzahl der Funktionsaufrufe im Zählintervall bzw. nach dem Starten des Servers (Maximalwert der Funktionsaufrufe im Leistungskontrollsystem) für die gültige Produktlizenz</para>
    /// </summary>
    public uint FunctionCallsMaximal
    {
      get
      {
        return m_nFunctionCallsMaximal;
      }
    }


    /// <summary>
    /// <para>Gesamte Anzahl der Funktionsaufrufe im letzten Zählintervall bzw. nach dem Starten des Servers für die gültige Produktlizenz</para>
    /// </summary>
    public uint FunctionCallsTotal
    {
      get
      {
        return m_nFunctionCallsTotal;
      }
    }


    /// <summary>
    /// <para>Gleichzeitige Anzahl der parallelen Funktionsaufrufe für die gültige Produktlizenz</para>
    /// </summary>
    public uint FunctionCallsParallel
    {
      get
      {
        return m_nFunctionCallsParallel;
      }
    }
  }
}
