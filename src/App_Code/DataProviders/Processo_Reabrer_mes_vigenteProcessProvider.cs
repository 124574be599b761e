/*
 * Runs one predefined process as a single transaction on the bririvik_bravotra connection. The
 * constructor builds the nested PrvAlterarMesReferencia process provider for table
 * TB_MESES_USADOS. ExecutePreDefinedProcess opens the connection, begins a transaction, shares the
 * DAO through the session key AllDaos and hands it to that provider, then commits. On any
 * exception it clears that session key, rolls back if a transaction was begun, and rethrows.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
  public class Processo_Reabrer_mes_vigenteProcessProvider : GeneralProvider
  {
    public PrvAlterarMesReferenciaProcessProvider PrvAlterarMesReferenciaPreDefProvider;
    /// <summary>
    /// Null until the Daoidpb_bravotra getter first runs, or until the setter assigns a DAO.
    /// </summary>
    DataAccessObject _Daoidpb_bravotra;
    public Processo_Reabrer_mes_vigenteProcessProvider(IGeneralDataProvider Provider)
    {
      MainProvider = Provider;
      PrvAlterarMesReferenciaPreDefProvider = new PrvAlterarMesReferenciaProcessProvider(MainProvider, "TB_MESES_USADOS", "bririvik_bravotra");
    }
    public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
    {
      return null;
    }
    public DataAccessObject Daoidpb_bravotra
    {
      get
      {
        // Created on first read and then reused, so every step of one run works on the same DAO
        // and its open transaction.
        if (_Daoidpb_bravotra == null) _Daoidpb_bravotra = Utility.GetDAO("bririvik_bravotra");
        return _Daoidpb_bravotra;
      }
      set
      {
        _Daoidpb_bravotra = value;
      }
    }
    public void ExecutePreDefinedProcess()
    {
      bool Transacao = false;
      try
      {
        Dictionary<string, DataAccessObject> AllDaos = new Dictionary<string, DataAccessObject>();
        Daoidpb_bravotra.OpenConnection();
        Daoidpb_bravotra.BeginTrans(); //começo transacao
        // Set only after BeginTrans succeeds, so a failure while opening or beginning skips
        // RollBack, which would have no transaction to undo.
        Transacao = true;
        AllDaos.Add("bririvik_bravotra", Daoidpb_bravotra);
        System.Web.HttpContext.Current.Session["AllDaos"] = AllDaos; //coloco na secao para ficar disponivel para as outras pages
        PrvAlterarMesReferenciaPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables,AllDaos);
        Daoidpb_bravotra.CommitTrans();
        System.Web.HttpContext.Current.Session.Remove("AllDaos"); 
      }
      catch (Exception ex)
      {
        System.Web.HttpContext.Current.Session.Remove("AllDaos"); 
        if (Transacao) Daoidpb_bravotra.RollBack();
        throw ex;
      }
    }
    public override void FillAuxiliarTables()
    {
    }
  }
}
