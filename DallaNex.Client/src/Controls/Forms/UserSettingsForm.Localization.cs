/*
 * Sets every user-visible text of the settings dialog from localised resources. The form caption
 * comes from the form's own resource store through LocalizeFromForm. The Confirm and Cancel
 * buttons take their text from the application-wide common store through Localize(string). Every
 * other control is passed to _ResourceManager.ApplyLocalizationTo. For the tooltip and radio-item
 * calls, the resource key is passed in explicitly.
 */
using DevExpress.XtraEditors;
using DallaNex.Client.Common.Extensions;
using NConstruct.Server.Common.Core.Localization;

namespace DallaNex.Client.Controls.Forms
{
	public partial class UserSettingsForm : XtraForm
	{
		/// <summary>
		/// Overloads Localize(string) below by taking no arguments, so the Localize("Confirm")
		/// calls inside resolve to the string helper and do not recurse. Every referenced control
		/// and _ResourceManager must already exist before this runs. Each SuperTip used below must
		/// be non-null and hold at least two items, otherwise the member access or the indexer
		/// throws.
		/// </summary>
		private void Localize()
		{
			// The caption key "Text" is looked up in the form's own resource store, not in the
			// common store used for the buttons.
			Text = LocalizeFromForm("Text");

			// Shared words such as Confirm and Cancel come from the common store, so this dialog
			// reuses the same translation as any other caller of
			// LocalizationManager.GetCommonLocalizedText with the same key.
			_ConfirmButton.Text = Localize("Confirm");
			_CancelButton.Text = Localize("Cancel");

			// The single-argument form receives only the control, so no key is passed from here.
			// Which resource entry applies is decided inside ApplyLocalizationTo.
			_ResourceManager.ApplyLocalizationTo(_TitleLabel);

			// Tab page captions, one call per page. A page added to the dialog needs its own call
			// here or it keeps its designer text.
			_ResourceManager.ApplyLocalizationTo(_GeneralTabPage);
			_ResourceManager.ApplyLocalizationTo(_DisplayTabPage);
			_ResourceManager.ApplyLocalizationTo(_SynchronisationTabPage);
			_ResourceManager.ApplyLocalizationTo(_MessageBoxesTabPage);

			// Group captions and their labels are applied group by group, following the General
			// tab's layout.
			_ResourceManager.ApplyLocalizationTo(_GeneralSettingsGroupControl);

			_ResourceManager.ApplyLocalizationTo(_LanguageLabel);
			_ResourceManager.ApplyLocalizationTo(_DefaultPaperSizeLabel);
			_ResourceManager.ApplyLocalizationTo(_MinimizedToSystemTrayLabel);


			_ResourceManager.ApplyLocalizationTo(_TaskSettingsGroupControl);

			_ResourceManager.ApplyLocalizationTo(_DeletingRepetitiveTaskLabel);
			_ResourceManager.ApplyLocalizationTo(_DefaultTaskDurationLabel);

			_ResourceManager.ApplyLocalizationTo(_WorkingDayGroupControl);

			_ResourceManager.ApplyLocalizationTo(_DefaultWorkingTimeLabel);
			_ResourceManager.ApplyLocalizationTo(_NewRowPositionLabel);
			_ResourceManager.ApplyLocalizationTo(_ClosedListBehaviourLabel);


			// Display tab: font, theme and the background colour labels for each task type.
			_ResourceManager.ApplyLocalizationTo(_DisplayGroupControl);
			_ResourceManager.ApplyLocalizationTo(_TaskFontLabel);
			_ResourceManager.ApplyLocalizationTo(_ThemeLabel);
			_ResourceManager.ApplyLocalizationTo(_BackgroundColoursGroupControl);
			_ResourceManager.ApplyLocalizationTo(_ImportedTaskColorLabel);
			_ResourceManager.ApplyLocalizationTo(_CommonTaskColorLabel);
			_ResourceManager.ApplyLocalizationTo(_RepetitiveTaskColorLabel);
			_ResourceManager.ApplyLocalizationTo(_CurrentInitiativeColorLabel);


			_ResourceManager.ApplyLocalizationTo(_OutlookSynchronisationGroupControl);

			_ResourceManager.ApplyLocalizationTo(_ImportTimeScaleLabel);
			_ResourceManager.ApplyLocalizationTo(_ImportTasksAtStartupLabel);

			_ResourceManager.ApplyLocalizationTo(_ImportBehaviourLabel);
			_ResourceManager.ApplyLocalizationTo(_ImportBehaviourLabel);


			// The two-argument form passes a tooltip item plus the editor's Name as the key. Both
			// items of one SuperTip receive the same Name, so the Name alone does not tell the
			// first item from the second. Renaming an editor changes the key passed here, so its
			// resource entries must be renamed to match.
			_ResourceManager.ApplyLocalizationTo(_LanguageComboBox.SuperTip.Items[0], _LanguageComboBox.Name);
			_ResourceManager.ApplyLocalizationTo(_LanguageComboBox.SuperTip.Items[1], _LanguageComboBox.Name);

			_ResourceManager.ApplyLocalizationTo(_PrintLayoutLookUpEdit.SuperTip.Items[0], _PrintLayoutLookUpEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_PrintLayoutLookUpEdit.SuperTip.Items[1], _PrintLayoutLookUpEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_MinimizationBehaviourComboBox.SuperTip.Items[0], _MinimizationBehaviourComboBox.Name);
			_ResourceManager.ApplyLocalizationTo(_MinimizationBehaviourComboBox.SuperTip.Items[1], _MinimizationBehaviourComboBox.Name);

			_ResourceManager.ApplyLocalizationTo(_ActionForUncompletedTasksLookUpEdit.SuperTip.Items[0], _ActionForUncompletedTasksLookUpEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_ActionForUncompletedTasksLookUpEdit.SuperTip.Items[1], _ActionForUncompletedTasksLookUpEdit.Name);

			// Same pairing for the recurrence-deletion editor. Items[0] and Items[1] are always
			// localised together for every editor in this block.
			_ResourceManager.ApplyLocalizationTo(_DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.SuperTip.Items[0], _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.SuperTip.Items[1], _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_TaskDefaultDurationTimeInMinutesSpinEdit.SuperTip.Items[0], _TaskDefaultDurationTimeInMinutesSpinEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_TaskDefaultDurationTimeInMinutesSpinEdit.SuperTip.Items[1], _TaskDefaultDurationTimeInMinutesSpinEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_WorkingDayDefaultAvailableHoursSpinEdit.SuperTip.Items[0], _WorkingDayDefaultAvailableHoursSpinEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_WorkingDayDefaultAvailableHoursSpinEdit.SuperTip.Items[1], _WorkingDayDefaultAvailableHoursSpinEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_WorkingDayDefaultAvailableMinutesSpinEdit.SuperTip.Items[0], _WorkingDayDefaultAvailableMinutesSpinEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_WorkingDayDefaultAvailableMinutesSpinEdit.SuperTip.Items[1], _WorkingDayDefaultAvailableMinutesSpinEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_StrictClosedListComboBoxEdit.SuperTip.Items[0], _StrictClosedListComboBoxEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_StrictClosedListComboBoxEdit.SuperTip.Items[1], _StrictClosedListComboBoxEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_GridNewItemRowPositionComboBoxEdit.SuperTip.Items[0], _GridNewItemRowPositionComboBoxEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_GridNewItemRowPositionComboBoxEdit.SuperTip.Items[1], _GridNewItemRowPositionComboBoxEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_WorkCompletionLookUpEdit.SuperTip.Items[0], _WorkCompletionLookUpEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_WorkCompletionLookUpEdit.SuperTip.Items[1], _WorkCompletionLookUpEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_TasksFontComboBoxEdit.SuperTip.Items[0], _TasksFontComboBoxEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_TasksFontComboBoxEdit.SuperTip.Items[1], _TasksFontComboBoxEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_GlobalAppearanceComboBoxEdit.SuperTip.Items[0], _GlobalAppearanceComboBoxEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_GlobalAppearanceComboBoxEdit.SuperTip.Items[1], _GlobalAppearanceComboBoxEdit.Name);

			// Colour editors on the Display tab get their tooltips here, including the default
			// break colour, whose label is set further down.
			_ResourceManager.ApplyLocalizationTo(_DefaultBreakColorEdit.SuperTip.Items[0], _DefaultBreakColorEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_DefaultBreakColorEdit.SuperTip.Items[1], _DefaultBreakColorEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_ImportedTaskTypeBackgroundColorEdit.SuperTip.Items[0], _ImportedTaskTypeBackgroundColorEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_ImportedTaskTypeBackgroundColorEdit.SuperTip.Items[1], _ImportedTaskTypeBackgroundColorEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_CommonTaskTypeBackgroundColorEdit.SuperTip.Items[0], _CommonTaskTypeBackgroundColorEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_CommonTaskTypeBackgroundColorEdit.SuperTip.Items[1], _CommonTaskTypeBackgroundColorEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_RecurrenceTaskTypeBackgroundColorEdit.SuperTip.Items[0], _RecurrenceTaskTypeBackgroundColorEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_RecurrenceTaskTypeBackgroundColorEdit.SuperTip.Items[1], _RecurrenceTaskTypeBackgroundColorEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_CurrentInitiativeTaskTypeBackgroundColorEdit.SuperTip.Items[0], _CurrentInitiativeTaskTypeBackgroundColorEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_CurrentInitiativeTaskTypeBackgroundColorEdit.SuperTip.Items[1], _CurrentInitiativeTaskTypeBackgroundColorEdit.Name);

			// Outlook synchronisation editors, keyed by their Names like the editors above.
			_ResourceManager.ApplyLocalizationTo(_OutlookImportTimeScaleComboBoxEdit.SuperTip.Items[0], _OutlookImportTimeScaleComboBoxEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_OutlookImportTimeScaleComboBoxEdit.SuperTip.Items[1], _OutlookImportTimeScaleComboBoxEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_ImportOutlookTasksAtStartupLookUpEdit.SuperTip.Items[0], _ImportOutlookTasksAtStartupLookUpEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_ImportOutlookTasksAtStartupLookUpEdit.SuperTip.Items[1], _ImportOutlookTasksAtStartupLookUpEdit.Name);

			_ResourceManager.ApplyLocalizationTo(_OutlookImportBehaviourComboBoxEdit.SuperTip.Items[0], _OutlookImportBehaviourComboBoxEdit.Name);
			_ResourceManager.ApplyLocalizationTo(_OutlookImportBehaviourComboBoxEdit.SuperTip.Items[1], _OutlookImportBehaviourComboBoxEdit.Name);


			// Unit labels for the hour, minute and day spin editors, and the spell-check toggle.
			_ResourceManager.ApplyLocalizationTo(_HoursLabel);
			_ResourceManager.ApplyLocalizationTo(_MinutesLabel);
			_ResourceManager.ApplyLocalizationTo(_DaysLabel);
			_ResourceManager.ApplyLocalizationTo(_SpellCheckCheckEdit);

			// Database location controls and the remaining General tab labels, including the
			// Miscellaneous group caption.
			_ResourceManager.ApplyLocalizationTo(_ChangeDbLocationButton);
			_ResourceManager.ApplyLocalizationTo(_DatabaseLocationLabel);
			_ResourceManager.ApplyLocalizationTo(_UncompletedTaskActionLabel);
			_ResourceManager.ApplyLocalizationTo(_WorkCompletionLabel);
			_ResourceManager.ApplyLocalizationTo(_MiscellaneousGroupControl);

			_ResourceManager.ApplyLocalizationTo(_ChartThemeLabel);
			_ResourceManager.ApplyLocalizationTo(_DefaultBreakLabel);

			// Bulk check and uncheck buttons.
			_ResourceManager.ApplyLocalizationTo(_UncheckAllButton);
			_ResourceManager.ApplyLocalizationTo(_CheckAllButton);

			// Archiving controls, from the path button down to the tab page caption.
			_ResourceManager.ApplyLocalizationTo(_ArchiveDatabasePathButton);
			_ResourceManager.ApplyLocalizationTo(_ArchiveTasksOlderThanLabel);
			_ResourceManager.ApplyLocalizationTo(_PromptBeforeExecutingCheckEdit);
			_ResourceManager.ApplyLocalizationTo(_EnableArchivingCheckEdit);
			_ResourceManager.ApplyLocalizationTo(_ArchivingGroupControl);
			_ResourceManager.ApplyLocalizationTo(_ArchivingTabPage);
			// Radio options have no Name of their own, so their keys are literal strings built
			// from the field name and the item index with no separator, for example "…Items0" for
			// the first option. Unlike the Name-based keys above, these do not follow a rename of
			// the field and must be edited by hand.
			_ResourceManager.ApplyLocalizationTo(_ArchivingOutputRadioGroup.Properties.Items[0], "_ArchivingOutputRadioGroup.Properties.Items0");
			_ResourceManager.ApplyLocalizationTo(_ArchivingOutputRadioGroup.Properties.Items[1], "_ArchivingOutputRadioGroup.Properties.Items1");
			// Android synchronisation labels and their group caption are the last texts set.
			_ResourceManager.ApplyLocalizationTo(_AndroidPinLabel);
			_ResourceManager.ApplyLocalizationTo(_AndroidEmailLabel);
			_ResourceManager.ApplyLocalizationTo(_AndroidSynchronisationGroupControl);
		}

		/// <summary>
		/// Looks up the key only in this form's _ResourceManager through GetString. The result is
		/// returned unchanged, so whatever GetString yields for an unknown key is what gets shown.
		/// </summary>
		protected string LocalizeFromForm(string key)
		{
			return _ResourceManager.GetString(key);
		}

		/// <summary>
		/// Reads the key from the application-wide store through the static LocalizationManager, so
		/// text shared across dialogs is translated in one place.
		/// </summary>
		protected string Localize(string key)
		{
			return LocalizationManager.GetCommonLocalizedText(key);
		}
    }
}
