/*
 * Runs a predefined process inside a single database transaction. It opens the connection, begins
 * the transaction and puts a dictionary of open DAOs in the session under "AllDaos". It then
 * passes that dictionary to the item provider's ExecutePreDefinedProcess and commits. The session
 * entry is removed on both success and failure. On failure it rolls back only if the transaction
 * had begun, then rethrows.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class Processo_Inscricao_CursoProcessProvider : GeneralProvider
    {

        public PrvItemInscricaoCursoProcessProvider PrvItemInscricaoCursoPreDefProvider;

        #region Construtor

        public Processo_Inscricao_CursoProcessProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;

            // Built once per provider, using the same database key that Daoidpb_bravotra uses. The
            // process therefore works against the DAO registered under that key.
            PrvItemInscricaoCursoPreDefProvider = new PrvItemInscricaoCursoProcessProvider(MainProvider, "turma", "bririvik_bravotra");

            
        }
        #endregion
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // This provider has no item type of its own, so no item is ever produced.
            return null;
        }

        #region DAO's
		private DataAccessObject _Daoidpb_bravotra;
        public DataAccessObject Daoidpb_bravotra
        {
            get
            {
                // Created on first access and then reused by this instance. The setter can replace
                // it, for example with a DAO already in use elsewhere.
                if (_Daoidpb_bravotra == null)
                    _Daoidpb_bravotra = Utility.GetDAO("bririvik_bravotra");
                return _Daoidpb_bravotra;
            }
            set { _Daoidpb_bravotra = value; }
        }


        #endregion DAO

        #region Métodos

        #region Métodos do Processo
        public void ExecutePreDefinedProcess()
        {
            bool DaoInTrans = false;
            try
            {
                Dictionary<string, DataAccessObject> AllDaos = new Dictionary<string, DataAccessObject>();

				Daoidpb_bravotra.OpenConnection();
                Daoidpb_bravotra.BeginTrans();

                // Set only after BeginTrans returns. If OpenConnection or BeginTrans throws, the
                // catch block will not try to roll back a transaction that never started.
                DaoInTrans = true;

                AllDaos.Add("bririvik_bravotra", Daoidpb_bravotra);

                // The DAO map is visible in the session only while this call runs. Both exit paths
                // remove it.
                HttpContext.Current.Session["AllDaos"] = AllDaos;
 
                // The first argument is null and AliasVariables comes from the base provider.
                PrvItemInscricaoCursoPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);

            	// Committed only if the delegated process returns without throwing.
            	Daoidpb_bravotra.CommitTrans();
            	
                HttpContext.Current.Session.Remove("AllDaos");
            }
            catch (Exception e)
            {
                HttpContext.Current.Session.Remove("AllDaos");

                if (DaoInTrans)
				{
            		Daoidpb_bravotra.RollBack();
				}
                
                throw e;
            }
        }
        #endregion

        public override void FillAuxiliarTables()
        {

        }

        #endregion

    }
}
