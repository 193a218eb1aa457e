/*
 * Lets a signed-in user set a new password. The old-password field is hidden, and the new and
 * confirmation fields are checked in turn before only the new password goes to the view model's
 * ResetUserPassword. On success it toasts a confirmation and finishes; otherwise it shows a
 * general error and stays open.
 */
using System;
using System.Reactive.Disposables;
using Android.Views;
using Android.Widget;
using Dradetix.Core.ViewModels;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Bss.Droid.Utils;
using HouseProject.Core.Extensions;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels;
using HouseProject.Droid.Views;
using Rx.Extensions;

namespace HouseProject.Droid.Activities.User
{
    [Android.App.ActivityAttribute(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = Android.Views.SoftInput.AdjustResize)]
    public class ResetPasswordActivity : BaseBackActivity
    {
        private UserViewModel ViewModel { get; } = new UserViewModel(null);

        [InjectView(Resource.Id.oldPasswordEdit)] CustomEditText OldPasswordEdit { get; set; }

        [InjectView(Resource.Id.newPasswordEdit)] CustomEditText NewPasswordEdit { get; set; }

        [InjectView(Resource.Id.txtPasswordHint)] TextView PasswordHintText { get; set; }

        [InjectView(Resource.Id.confirmPasswordEdit)] CustomEditText ConfirmPasswordEdit { get; set; }

        [InjectView(Resource.Id.resetBtn)] Button ResetBtn { get; set; }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Activity_ResetPassword);

            RegisterViewModel(ViewModel);
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            SupportActionBar.Title = TUser.ResetPassword;

            OldPasswordEdit.KeyboardType = KeyboardType.Password;
            // The old-password field is hidden, so the user never sees or fills it.
            OldPasswordEdit.Visibility = ViewStates.Gone;

            NewPasswordEdit.Hint = TUser.NewPassword;
            NewPasswordEdit.KeyboardType = KeyboardType.Password;
            NewPasswordEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            PasswordHintText.Text = TUser.PassRequired;

            ConfirmPasswordEdit.Hint = TUser.ConfirmPass;
            ConfirmPasswordEdit.KeyboardType = KeyboardType.Password;
            // The confirmation is valid only when it is non-empty and equal to the current
            // new-password text. For example, "abc1" against "abd1" fails, and ResetPassword
            // reports it as a mismatch.
            ConfirmPasswordEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg) && arg.Equals(NewPasswordEdit.Text);

            ResetBtn.Text = TGeneral.Save;
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            ResetBtn.WhenClick(ResetPassword)
                    .DisposeWith(SubscriptionDisposables);
        }

        /// <summary>
        /// Each check shows its own toast and stops at the first failure, so the view model is only
        /// called once all checks pass.
        /// </summary>
        private void ResetPassword()
        {
            if (!OldPasswordEdit.IsValid)
            {
                ShowToast(TUser.PassRequired);
                return;
            }

            if (!NewPasswordEdit.IsValid)
            {
                ShowToast(TUser.PassRequired);
                return;
            }

            // Emptiness was already caught by IsValid; this checks the password's strength rules.
            if (!NewPasswordEdit.Text.IsValidPassword())
            {
                ShowToast(TUser.InvalidPass, ToastLength.Long);
                return;
            }

            if (!ConfirmPasswordEdit.IsValid)
            {
                ShowToast(TUser.PassDidntMatch);
                return;
            }

            // Only the new password is sent. A true response closes the screen, and false keeps it
            // open for another try.
            ViewModel.ResetUserPassword(NewPasswordEdit.Text, resp =>
            {
                ShowToast(resp ? TUser.PasswordChanged : TGeneral.GeneralError);

                if (resp)
                    Finish();
            });
        }
    }
}
