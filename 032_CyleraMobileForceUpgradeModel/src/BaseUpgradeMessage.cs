/*
 * Holds the title, text, update button label and two store links for an upgrade dialog.
 * ForceUpgradeMessage adds nothing to these, while UpgradeMessage also carries cancel button text
 * and a callback.
 */
using System;

namespace Cylera.Mobile.Force.Upgrade.Model
{
    /// <summary>
    /// Setters are protected, so outside code can only set values through a constructor; no
    /// argument is checked, so nulls are stored as given.
    /// </summary>
    public abstract class BaseUpgradeMessage
    {
        public string Title { get; protected set; }

        public string Description { get; protected set; }

        public string UpdateBtnTxt { get; protected set; }

        public string AppStoreUrl { get; protected set; }

        public string DirectAppStoreUrl { get; protected set; }

        public BaseUpgradeMessage(string title,
            string description,
            string updateBtnTxt,
            string appStoreUrl,
            string directAppStoreUrl)
        {
            Title = title;
            Description = description;
            UpdateBtnTxt = updateBtnTxt;
            AppStoreUrl = appStoreUrl;
            DirectAppStoreUrl = directAppStoreUrl;
        }
    }

    /// <summary>
    /// Differs from UpgradeMessage only by its type, carrying no cancel text or action.
    /// </summary>
    public class ForceUpgradeMessage : BaseUpgradeMessage
    {
        public ForceUpgradeMessage(string title,
            string description,
            string updateBtnTxt,
            string appStoreUrl,
            string directAppStoreUrl) : base(title, description, updateBtnTxt, appStoreUrl, directAppStoreUrl)
        {

        }
    }

    public class UpgradeMessage : BaseUpgradeMessage
    {
        public string CancelBtnTxt { get; protected set; }

        /// <summary>
        /// Stored as given and possibly null; nothing in this class invokes it.
        /// </summary>
        public Action CancelBtnAction { get; protected set; }

        public UpgradeMessage(string title,
            string description,
            string updateBtnTxt,
            string appStoreUrl,
            string directAppStoreUrl,
            string cancelBtnTxt,
            Action cancelBtnAction) : base(title, description, updateBtnTxt, appStoreUrl, directAppStoreUrl)
        {
            CancelBtnTxt = cancelBtnTxt;
            CancelBtnAction = cancelBtnAction;
        }
    }
}
