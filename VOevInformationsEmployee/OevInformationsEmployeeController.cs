/*
 * Backs the employee information list state. It holds the string lists that turn the EF6, EF10,
 * EF11, EF12, EF18 and EF43 codes into the grid's text and back again. It also owns the employee
 * search form that the PNR cell detail uses. It decides whether the history and effective actions
 * are available. The list state calls GetVTWarning from CheckValues, and during RetrieveData it
 * stores the edited row's valid-from date and object ID here.
 */
using System;
using BaseWrapper;
using OevWrapper;
using PersonnelBosEEWrapper;
using PersonnelGui;
using PForms;
using VarCom10;

namespace VOevInformationsEmployee
{
    /// <summary>
    /// Controller des Dokuments: die String-Listen der EF-Felder, die Mitarbeitersuche und die
    /// Gueltigkeitswarnung der Listen-Ansicht
    /// </summary>
    public class OevInformationsEmployeeController : VPWfDocumentController
    {
        /// <summary>
        /// The list state calls GetString to fill a cell and GetEnum on the cell text when reading
        /// it back, so each list must map its strings both ways.
        /// </summary>
        private readonly PS_EF6_ENUMStringList mPS_EF6_ENUMStringList = new PS_EF6_ENUMStringList();
        private readonly PS_EF10_ENUMStringList mPS_EF10_ENUMStringList = new PS_EF10_ENUMStringList();
        private readonly PS_EF11_ENUMStringList mPS_EF11_ENUMStringList = new PS_EF11_ENUMStringList();
        private readonly PS_EF12_ENUMStringList mPS_EF12_ENUMStringList = new PS_EF12_ENUMStringList();
        private readonly PS_EF18_ENUMStringList mPS_EF18_ENUMStringList = new PS_EF18_ENUMStringList();
        private readonly PS_EF43_ENUMStringList mPS_EF43_ENUMStringList = new PS_EF43_ENUMStringList();
        /// <summary>
        /// One search form serves the whole document. The list state reads its DialogResult and
        /// GetSelected after a search, so the form must outlive each search; only managed disposal
        /// releases it.
        /// </summary>
        private readonly TVEmployeeSearchForm mVEmployeeSearchForm = new TVEmployeeSearchForm();

        /// <summary>
        /// Gueltig-ab-Datum und Objekt-ID des zuletzt zurueckgeschriebenen Datensatzes
        /// </summary>
        private VDate mVDate;
        private string mOid;

        public OevInformationsEmployeeController(TVOevInformationsEmployeeForm form) : base(form)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mVEmployeeSearchForm.Dispose();
            }
            base.Dispose(disposing);
        }

        public PS_EF6_ENUMStringList GetPS_EF6_ENUMStringList()
        {
            return mPS_EF6_ENUMStringList;
        }

        public PS_EF10_ENUMStringList GetPS_EF10_ENUMStringList()
        {
            return mPS_EF10_ENUMStringList;
        }

        public PS_EF11_ENUMStringList GetPS_EF11_ENUMStringList()
        {
            return mPS_EF11_ENUMStringList;
        }

        public PS_EF12_ENUMStringList GetPS_EF12_ENUMStringList()
        {
            return mPS_EF12_ENUMStringList;
        }

        public PS_EF18_ENUMStringList GetPS_EF18_ENUMStringList()
        {
            return mPS_EF18_ENUMStringList;
        }

        public PS_EF43_ENUMStringList GetPS_EF43_ENUMStringList()
        {
            return mPS_EF43_ENUMStringList;
        }

        public override TVEmployeeSearchForm GetEmployeeSearchForm()
        {
            return mVEmployeeSearchForm;
        }

        /// <summary>
        /// History and effective views need a saved record selected in the list state.
        /// </summary>
        public bool IsHEEnabled()
        {
            // The pattern match yields false for any other state or a null state. IsNew excludes
            // rows that are created but not yet stored.
            return mState is OevInformationsEmployeeListState lState && lState.IsValid() && !lState.GetSelected().IsNew();
        }

        /// <summary>
        /// Warns when the valid-from date lies in the period already journalized for the selected
        /// record's employee; a record without employee gets no warning.
        /// </summary>
        public void GetVTWarning(VDate validFrom)
        {
            // This requires the current state to be the list state with a selected row, which
            // holds when its CheckValues is the caller.
            EmployeeShort lEmployee = ((OevInformationsEmployeeListState)mState).GetSelected().GetRoot();
            if (lEmployee != null)
            {
                GetWarning(validFrom, lEmployee.GetJournalizedUntil());
            }
        }

        public void SetmVDate(VDate value)
        {
            // The value is kept without copying; RetrieveData passes in a new VDate built from the
            // valid-from cell.
            mVDate = value;
        }

        public void SetOid(string oid)
        {
            mOid = oid;
        }
    }
}
