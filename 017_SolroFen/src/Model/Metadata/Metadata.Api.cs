/*
 * Reads the metadata of the model kernel for a session: class names, entity, attribute and complex
 * attribute descriptors, clients and client groups, user roles, units, the system culture, login
 * languages and the display colours of entities. Each call asks the kernel for native records and
 * builds the managed objects with their native constructors.
 */
namespace SolroFen.Model.Metadata
{
  using System;
  using System.Collections.Generic;
  using Native = SolroFen.Internal.Native;

  public partial class EntityDescriptor
  {
    public static unsafe StringList GetAllClassNames(Session TheSession)
    {
      StringList list = new StringList();
      list.AddRange(PFM.ReadRecords(CSolroFen_Session.GetClassNames(TheSession.NativeSession), r => PFM.ToString((NativeStrings.NativeChar*)(void*)r)));
      return list;
    }

    /// <summary>
    /// The descriptor of a class with its attributes (inherited ones first) and base class names; null for an unknown class.
    /// </summary>
    public static unsafe EntityDescriptor GetEntityDescriptor(Session TheSession, string sClassname)
    {
      CSolroFen_Records* pAttributes;
      CSolroFen_Records* pBaseClassnames;
      List<EntityDescriptor> found = PFM.ReadRecords(CSolroFen_Session.GetEntityDescriptor(TheSession.NativeSession, sClassname, &pAttributes, &pBaseClassnames),
        r => new EntityDescriptor((Native.EntityDescriptor*)(void*)r));
      List<AttributeDescriptor> attributes = PFM.ReadRecords(pAttributes, r => new AttributeDescriptor((Native.AttributeDescriptor*)(void*)r));
      List<string> bases = PFM.ReadRecords(pBaseClassnames, r => PFM.ToString((NativeStrings.NativeChar*)(void*)r));
      if (found.Count == 0)
        return null;
      EntityDescriptor desc = found[0];
      desc.m_arrAttributeDescriptors.AddRange(attributes);
      desc.m_arrBaseClassnames.AddRange(bases);
      desc.m_sRootname = bases.Count == 0 ? desc.m_sClassname : bases[bases.Count - 1];
      return desc;
    }

    /// <summary>
    /// The attribute the class shows as its searchable display name ("" when it has none).
    /// </summary>
    public unsafe string FindSearchableDisplaynameItem(Session TheSession)
    {
      return new string(CSolroFen_Session.GetSearchableDisplayname(TheSession.NativeSession, m_sClassname));
    }
  }


  public partial class AttributeDescriptor
  {
    private unsafe void Init(Native.AttributeDescriptor* nativeDescriptor)
    {
      m_sName = PFM.ToString(&nativeDescriptor->csName);
      m_sPrintname = PFM.ToString(&nativeDescriptor->csPrintname);
      m_sUnitname = PFM.ToString(&nativeDescriptor->csUnitname);
      m_sColumnname = PFM.ToString(&nativeDescriptor->csColumnname);
      m_sHelpText = PFM.ToString(&nativeDescriptor->csHelpText);
      m_sFkForeignEntityName = PFM.ToString(&nativeDescriptor->csFkForeignEntityName);
      m_sFkForeignKeyAttributeName = PFM.ToString(&nativeDescriptor->csFkForeignKeyAttributeName);
      m_sFkForeignKeyClassName = PFM.ToString(&nativeDescriptor->csFkForeignKeyClassName);
      m_sFkBaseTypeClassName = PFM.ToString(&nativeDescriptor->csFkBaseTypeClassName);
      m_nLength = nativeDescriptor->nLength;
      m_nPrecision = nativeDescriptor->nPrecision;
      m_nDataType = (DATATYPEVALUE)nativeDescriptor->nDataType;
      m_nDataSemantic = (DATASEMANTICVALUE)nativeDescriptor->nDataSemantic;
      m_nFlags = nativeDescriptor->nFlags;
      m_bCanSelectDefaultValuesOnly = nativeDescriptor->bCanSelectDefaultValuesOnly != 0;
    }

    /// <summary>
    /// The descriptor of an attribute of a class; null when either is unknown.
    /// </summary>
    public static unsafe AttributeDescriptor GetAttributeDescriptor(Session TheSession, string sClassname, string sAttributename)
    {
      List<AttributeDescriptor> found = PFM.ReadRecords(CSolroFen_Session.GetAttributeDescriptor(TheSession.NativeSession, sClassname, sAttributename),
        r => new AttributeDescriptor((Native.AttributeDescriptor*)(void*)r));
      return found.Count == 0 ? null : found[0];
    }

    public static AttributeDescriptorList GetAttributeDescriptorArray(Session TheSession, ClassnameAttributenameList arrNames)
    {
      AttributeDescriptorList list = new AttributeDescriptorList();
      foreach (ClassnameAttributename name in arrNames)
        list.Add(GetAttributeDescriptor(TheSession, name.m_sClassname, name.m_sAttributename));
      return list;
    }
  }


  public partial class ComplexAttributeDescriptor
  {
    private unsafe void Init(Native.ComplexAttributeDescriptor* nativeDescriptor)
    {
      for (int i = 0; i < nativeDescriptor->nAttributes; i++)
        m_AttributeDescriptorList.Add(new AttributeDescriptor(nativeDescriptor->pAttributes + i));
    }

    /// <summary>
    /// The descriptors along a dotted attribute path of a class (for example COMPANY.NAME); null when the path is unknown.
    /// </summary>
    public static unsafe ComplexAttributeDescriptor GetComplexAttributeDescriptor(Session TheSession, string sClassname, string sComplexAttributename)
    {
      List<ComplexAttributeDescriptor> found = PFM.ReadRecords(CSolroFen_Session.GetComplexAttributeDescriptor(TheSession.NativeSession, sClassname, sComplexAttributename),
        r => new ComplexAttributeDescriptor((Native.ComplexAttributeDescriptor*)(void*)r));
      return found.Count == 0 ? null : found[0];
    }

    public static ComplexAttributeDescriptorList GetComplexAttributeDescriptorArray(Session TheSession, ClassnameAttributenameList arrNames)
    {
      ComplexAttributeDescriptorList list = new ComplexAttributeDescriptorList();
      foreach (ClassnameAttributename name in arrNames)
        list.Add(GetComplexAttributeDescriptor(TheSession, name.m_sClassname, name.m_sAttributename));
      return list;
    }
  }


  public partial class Client
  {
    private static unsafe ClientList ReadClients(CSolroFen_Records* pRecords)
    {
      ClientList list = new ClientList();
      list.AddRange(PFM.ReadRecords(pRecords, r => new Client((Native.Client*)(void*)r)));
      return list;
    }

    /// <summary>
    /// Selects the clients whose entities the session sees (only clients available to the user); returns them.
    /// </summary>
    public static unsafe ClientList SetActiveClients(Session TheSession, IntList arrClientNumbers)
    {
      CSolroFen_Session.SetActiveClients(TheSession.NativeSession, arrClientNumbers.ToArray());
      return GetActiveClients(TheSession);
    }

    public static unsafe ClientList GetActiveClients(Session TheSession)
    {
      return ReadClients(CSolroFen_Session.GetClients(TheSession.NativeSession, 0));
    }

    public static unsafe ClientList GetAvailableClients(Session TheSession, bool bWriteAccessOnly)
    {
      return ReadClients(CSolroFen_Session.GetClients(TheSession.NativeSession, bWriteAccessOnly ? 2 : 1));
    }

    /// <summary>
    /// The client that new entities of the session belong to; null when there is none.
    /// </summary>
    public static unsafe Client GetCurrentWriteableClient(Session TheSession)
    {
      ClientList list = ReadClients(CSolroFen_Session.GetClients(TheSession.NativeSession, 3));
      return list.Count == 0 ? null : list[0];
    }

    public static unsafe Client SetCurrentWriteableClient(Session TheSession, int nClientNumber)
    {
      CSolroFen_Session.SetWriteClient(TheSession.NativeSession, nClientNumber);
      return GetCurrentWriteableClient(TheSession);
    }
  }


  public partial class ClientGroup
  {
    private unsafe void Init(Native.ClientGroup* nativeClientGroup)
    {
      m_sName = PFM.ToString(&nativeClientGroup->csName);
      m_sPrintname = PFM.ToString(&nativeClientGroup->csPrintname);
      for (int i = 0; i < nativeClientGroup->nClients; i++)
        m_arrClients.Add(new Client(nativeClientGroup->pClients + i));
      for (int i = 0; i < nativeClientGroup->nClientGroups; i++)
        m_arrClientGroups.Add(new ClientGroup(nativeClientGroup->pClientGroups + i));
    }

    public static unsafe ClientGroupList GetAllClientGroups(Session TheSession, bool bWriteAccessOnly)
    {
      ClientGroupList list = new ClientGroupList();
      list.AddRange(PFM.ReadRecords(CSolroFen_Session.GetClientGroups(TheSession.NativeSession, bWriteAccessOnly ? 1 : 0),
        r => new ClientGroup((Native.ClientGroup*)(void*)r)));
      return list;
    }
  }


  public partial class UserRole
  {
    public static unsafe UserRoleList GetUserRoles(Session TheSession)
    {
      UserRoleList list = new UserRoleList();
      list.AddRange(PFM.ReadRecords(CSolroFen_Session.GetUserRoles(TheSession.NativeSession), r => new UserRole((Native.UserRole*)(void*)r)));
      return list;
    }

    public static unsafe UserRole GetActiveUserRole(Session TheSession)
    {
      List<UserRole> list = PFM.ReadRecords(CSolroFen_Session.GetActiveUserRole(TheSession.NativeSession), r => new UserRole((Native.UserRole*)(void*)r));
      return list.Count == 0 ? null : list[0];
    }

    /// <summary>
    /// Makes one of the user's roles the active one (its privileges count); false for a role the user lacks.
    /// </summary>
    public static unsafe bool SetActiveUserRole(Session TheSession, string sUserRoleName)
    {
      return CSolroFen_Session.SetActiveUserRole(TheSession.NativeSession, sUserRoleName) != 0;
    }
  }


  public partial class Unit
  {
    /// <summary>
    /// The units a unit can be converted to (those with the same base unit); all units for an empty name.
    /// </summary>
    public static unsafe UnitList GetUnitList(Session TheSession, string sConvertibleUnitName)
    {
      UnitList list = new UnitList();
      list.AddRange(PFM.ReadRecords(CSolroFen_Session.GetUnits(TheSession.NativeSession, sConvertibleUnitName), r =>
      {
        CSolroFen_UnitBase* u = *(CSolroFen_UnitBase**)(void*)r;
        return new Unit(&u->csName, &u->csPrintname, &u->csLabel, &u->csBaseUnitName);
      }));
      return list;
    }

    public static unsafe decimal ConvertTo(Session TheSession, decimal dSourceValue, string sSourceUnitName, string sTargetUnitName)
    {
      return (decimal)CSolroFen_Session.ConvertUnit(TheSession.NativeSession, (double)dSourceValue, sSourceUnitName, sTargetUnitName);
    }
  }


  public partial class Culture
  {
    public static unsafe Culture GetSystemCulture(Session TheSession)
    {
      List<Culture> list = PFM.ReadRecords(CSolroFen_Session.GetSystemCulture(TheSession.NativeSession), r => new Culture((Native.Culture*)(void*)r));
      return list.Count == 0 ? null : list[0];
    }
  }


  public partial class LoginLanguage
  {
    /// <summary>
    /// The languages a user can log on with.
    /// </summary>
    public static unsafe LoginLanguageList GetLoginLanguageList()
    {
      LoginLanguageList list = new LoginLanguageList();
      list.AddRange(PFM.ReadRecords(CSolroFen.GetLoginLanguages(0), r => new LoginLanguage((CSolroFen_LoginLanguage*)(void*)r)));
      return list;
    }

    /// <summary>
    /// The languages of the system's texts.
    /// </summary>
    public static unsafe LoginLanguageList GetSystemLanguageList()
    {
      LoginLanguageList list = new LoginLanguageList();
      list.AddRange(PFM.ReadRecords(CSolroFen.GetLoginLanguages(1), r => new LoginLanguage((CSolroFen_LoginLanguage*)(void*)r)));
      return list;
    }
  }
}


namespace SolroFen.Model.Color
{
  using Native = SolroFen.Internal.Native;

  public partial class EntityDisplayColor
  {
    private unsafe void Init(Native.EntityDisplayColor* nativeEntityDisplayColor)
    {
      m_nEntityHandle = nativeEntityDisplayColor->nEntityHandle;
      m_clrTextColor = new DisplayColor(&nativeEntityDisplayColor->clrText);
      m_clrBackColor = new DisplayColor(&nativeEntityDisplayColor->clrBack);
      m_arrAttributeDisplayColors = new AttributeDisplayColorList();
      for (int i = 0; i < nativeEntityDisplayColor->nAttributes; i++)
        m_arrAttributeDisplayColors.Add(new AttributeDisplayColor(nativeEntityDisplayColor->pAttributes + i));
    }

    /// <summary>
    /// The colours of entities and of their named attributes as the kernel's colour rules compute them.
    /// </summary>
    public static unsafe EntityDisplayColorList GetEntityDisplayColors(Session TheSession, IntList arrEntityHandles, StringList arrAttributeNames)
    {
      EntityDisplayColorList list = new EntityDisplayColorList();
      list.AddRange(PFM.ReadRecords(CSolroFen_Session.GetEntityDisplayColors(TheSession.NativeSession, arrEntityHandles.ToArray(),
        arrAttributeNames == null ? new string[0] : arrAttributeNames.ToArray()), r => new EntityDisplayColor((Native.EntityDisplayColor*)(void*)r)));
      return list;
    }
  }
}
