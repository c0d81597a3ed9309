#region Imports

using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

#if WPDOTNET
using PersonnelGuiDotNet;
using PersonnelWrapperDotNet;
using PersonnelBosEEWrapperDotNet;
using PersonnelConsts;
using PersonnelBOLib;
using PersonnelBosReportsWrapperDotNet;
using qc = RGiesecke.DllExport.qc;
#else
using PersonnelGui;
using PersonnelWrapper;
using PersonnelBosEEWrapper;
using BaseWrapper;
using BaseComponents;
using DBTReadersWrapper;
using DBTPReportsWrapper;
using VarCom10;
#endif

#endregion


namespace VF15z
{
public partial class TVF15zListFrame: System.Windows.Forms.UserControl
{
#region User Defined
protected F15zListState mState;

public void SetState(F15zListState state)
{
mState = state;
}

private void VObjectDetails1ReceiveMessage(int MessageID, object MessageObject)
{
string RemainingString = null;
int MaxIndex;
int j;
string PaymentCountString = null;
string PaymentObjectString = null;
string PaymentSessionString = null;
string PaymentString = null;
string ValidFromString = null;
string BookingtextString = null;
int PaymentSessionsCount;
string TitleVLabelText ;
PaymentObjectString = "";
PaymentSessionString = "";
PaymentString = "";
BookingtextString = "";
ValidFromString = "";
if (mState != null)
{
RemainingString =((string) MessageObject) ;
PaymentCountString = RemainingString.Substring(0, RemainingString.IndexOf(';'));
RemainingString = RemainingString.Remove(0, RemainingString.IndexOf(';') + 1);
TitleVLabelText = RemainingString.Substring(0, RemainingString.IndexOf(';'));
RemainingString = RemainingString.Remove(0, RemainingString.IndexOf(';') + 1);
for (j = 1; j <= Convert.ToInt32(PaymentCountString); j++)
{
PaymentObjectString = PaymentObjectString + RemainingString.Substring(0,RemainingString.IndexOf(';')) + ';';
RemainingString = RemainingString.Remove(0, RemainingString.IndexOf(';') + 1);
BookingtextString = RemainingString.Substring(0,RemainingString.IndexOf(';'));
RemainingString = RemainingString.Remove(0,RemainingString.IndexOf(';') + 1);
ValidFromString = RemainingString.Substring(0,8) + "01";
RemainingString = RemainingString.Remove(0,RemainingString.IndexOf(';') + 1);
if (BookingtextString.EndsWith(" 0"))
{
BookingtextString = BookingtextString.Remove (BookingtextString.Length - 1,1);
}

for (MaxIndex = BookingtextString.Length - 1; MaxIndex >= 0; MaxIndex--)
{
if (BookingtextString[MaxIndex] == ' ')
{
BookingtextString = BookingtextString.Remove(MaxIndex , 1);
}
else
{
MaxIndex = 0;
}
}
if (j == 1)
{
PaymentString = BookingtextString;
}
else
{
PaymentString =PaymentString +";"+BookingtextString;
}
}
PaymentSessionsCount =Convert.ToInt32(RemainingString.Substring(0, RemainingString.IndexOf(';')));
RemainingString = RemainingString.Remove(0, RemainingString.IndexOf(';') + 1);
for ( j =1; j <= PaymentSessionsCount;j++)
{
PaymentSessionString = PaymentSessionString + RemainingString.Substring(0, RemainingString.IndexOf(';'))+';';
RemainingString = RemainingString.Remove(0, RemainingString.IndexOf(';') + 1);
}
using (VString PaymentObjectStr = new VString(PaymentObjectString))
{
mState.mController.mPaymentSessionOids.op_Assign(PaymentObjectStr);
}
using (VString PaymentSessionStr = new VString(PaymentSessionString))
{
mState.mController.mPaymentOids.op_Assign(PaymentSessionStr);
}
if (TitleVLabelText != "1")
{
mState.mController.mStorno = false;
TitleVLabelText = "Übermittlung";
}
else
{
mState.mController.mStorno = true;
TitleVLabelText="Aufhebung";
}
mState.mFrame.TitleVLabel.Text=TitleVLabelText;
mState.mFrame.ReasonVEdit.Text = PaymentString;
mState.mFrame.SettlementdateVDateField.SetDate(RemainingString);
mState.mFrame.ForValidDateVDateField.SetDate(ValidFromString);
}
}
#endregion
}
}
