/*
 * Draws a right-aligned column of numbers, one per font-height row, and resizes itself to fit the
 * widest number. ChangeNumbers picks which array to show and sets the width, and OnPaint draws the
 * stored numbers field. Both methods log exceptions instead of throwing them.
 */
using System;

namespace GmsManager {
	internal class HorizontalNumbersDrawable : Eto.Forms.Drawable {

		#region properties

		WorkspaceCore.Workspace form;
		WorkspaceCore.Workspace component;
		Eto.Drawing.Color gridColor, backColor;

		/// <summary>
		/// Values are shown plus one, so 0 is drawn as "1". While this is null, only the background
		/// is painted.
		/// </summary>
		internal int[] numbers;
		internal string editorName;
		#endregion

		#region methods

		protected override void OnMouseUp(Eto.Forms.MouseEventArgs a) {
			base.OnMouseUp(a);
		}

		internal void ChangeNumbers(int[] oldValues, int[] newValues, bool correlationIsToOld) {
			try {
				// A null or empty oldValues leaves both numbers and width unchanged, even when
				// newValues has entries.
				if (oldValues == null || oldValues.Length == 0) {
					return;
				}

				if (component.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(editorName)) {

					numbers = correlationIsToOld ? oldValues : newValues;

					var editor = component.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[editorName];

					// The width comes from each array's last element plus one, to match what is
					// drawn. For example, old last 98 gives "99" (2 characters) and new last 999
					// gives "1000" (4 characters), so width is Ceiling(5 * factor), with one extra
					// character slot.
					int maximumNumber = oldValues[oldValues.Length - 1] + 1;
					int maximumLength = maximumNumber.ToString().Length;
					if (newValues != null && newValues.Length != 0) {
						maximumNumber = newValues[newValues.Length - 1] + 1;
						maximumLength = GmsManager.MathBase.Max(maximumLength, maximumNumber.ToString().Length);
					}

					int width = GmsManager.MathBase.Ceiling((maximumLength + 1) * EditorViews.EditorFontStyles.CKJIKHFJHIFKHIEELHNBMPCHKDFCCPIOPMPC);
					// The editor is invalidated only when the width actually changes.
					if (width != Width) {
						Width = width;
						editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Invalidate();
					}
				}
			} catch (Exception error) {
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(error, "Error ZB1001", GmsManager.Severity.Normal, false);
			}
		}

		protected override void OnPaint(Eto.Forms.PaintEventArgs a) {
			int index = 0;
			try {
				if (form.ActiveEditor != null) {

					gridColor = form.ActiveEditor.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN;
					backColor = form.ActiveEditor.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH;
				} else {
					gridColor = Eto.Drawing.Colors.Black;
					backColor = Eto.Drawing.Colors.White;
				}
				// The background is filled before the null check, so an empty column still gets
				// cleared.
				a.Graphics.FillRectangle(backColor, a.ClipRectangle);

				if (numbers == null) {
					return;
				}
				while (index < numbers.Length) {

					// Row index i is drawn at y = font height * i.
					a.Graphics.DrawText((numbers[index] + 1).ToString(),
										EditorViews.EditorFontStyles.MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA,
										gridColor,
										new Eto.Drawing.RectangleF(
											x: 0,
											y: EditorViews.EditorFontStyles.MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA.Height * index,
											width: Width,
											height: EditorViews.EditorFontStyles.MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA.Height),
										Eto.Forms.HorizontalAlignment.Right);
					index++;
				}
			} catch (Exception error) {
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(error, "Error ZB1002", GmsManager.Severity.Normal, false);
			}
			// base.OnPaint also runs after an early return or a logged error.
			base.OnPaint(a);

		}
		#endregion
	}
}
