// Stand-in for the device's native yes/no dialog (MobileNativeDialog, MNDialogResult): the dialog stays on
// show until the caller answers it.
using System;

public enum MNDialogResult { YES, NO }

public class MobileNativeDialog {
	public static MobileNativeDialog shown;
	public string title, message;
	public Action<MNDialogResult> OnComplete;

	public MobileNativeDialog(string title, string message) {
		this.title = title;
		this.message = message;
		shown = this;
	}

	public void Answer(MNDialogResult result) {
		shown = null;
		OnComplete(result);
	}
}
