/*
 * Keeps one FormularLayout per page type, all created empty by the constructor, and resolves a
 * PageType to its layout through GetFormularLayout. FindViewItem builds on that lookup: it takes
 * the page's top-level item list and passes it to a recursive, depth-first search. That search
 * descends into group and column children until a predicate matches. Callers either look up by
 * page and id, or supply their own list and predicate to the second overload.
 */
using System;
using System.Collections.Generic;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout
{
    public class FormularLayoutSettings
    {
        /// <summary>
        /// Every layout starts non-null, so GetFormularLayout returns a usable object for each page
        /// type unless a caller later assigns null to one of these properties.
        /// </summary>
        public FormularLayoutSettings()
        {
            FormularLayoutAdministrationPage = new FormularLayout();
            FormularLayoutRegistrationPage = new FormularLayout();
            FormularLayoutDownloadRegistrationPage = new FormularLayout();
            FormularLayoutUnSubscribePage = new FormularLayout();
            FormularLayoutUnSubscribeChoosePage = new FormularLayout();
            FormularLayoutUnSubscribeRequestPage = new FormularLayout();
            FormularLayoutRequestUnsubscribeOnLinkPage = new FormularLayout();

            FormularLayoutForgotPasswordPage = new FormularLayout();
            FormularLayoutNewPasswordPage = new FormularLayout();
            FormularLayoutPasswordConfirmPage = new FormularLayout();
            FormularLayoutLoginPage = new FormularLayout();

            FormularLayoutRegistrationRequestPage = new FormularLayout();
            FormularLayoutRegistrationConfirmedPage = new FormularLayout();
            FormularLayoutForgotPasswordRequestPage = new FormularLayout();
            FormularLayoutReactivatePage = new FormularLayout();
            FormularLayoutReactivateRequestPage = new FormularLayout();
        }

        public FormularLayout FormularLayoutAdministrationPage { get; set; }
        public FormularLayout FormularLayoutRegistrationPage { get; set; }
        public FormularLayout FormularLayoutDownloadRegistrationPage { get; set; }
        public FormularLayout FormularLayoutUnSubscribePage { get; set; }
        public FormularLayout FormularLayoutUnSubscribeChoosePage { get; set; }
        public FormularLayout FormularLayoutUnSubscribeRequestPage { get; set; }
        public FormularLayout FormularLayoutRequestUnsubscribeOnLinkPage { get; set; }

        public FormularLayout FormularLayoutForgotPasswordPage { get; set; }
        public FormularLayout FormularLayoutNewPasswordPage { get; set; }
        public FormularLayout FormularLayoutPasswordConfirmPage { get; set; }
        public FormularLayout FormularLayoutLoginPage { get; set; }

        public FormularLayout FormularLayoutRegistrationRequestPage { get; set; }
        public FormularLayout FormularLayoutRegistrationConfirmedPage { get; set; }
        public FormularLayout FormularLayoutForgotPasswordRequestPage { get; set; }
        public FormularLayout FormularLayoutReactivatePage { get; set; }
        public FormularLayout FormularLayoutReactivateRequestPage { get; set; }

        /// <summary>
        /// Maps each handled PageType member one-to-one to its property. Any value without a case,
        /// including an arbitrary integer cast to PageType, throws ArgumentOutOfRangeException
        /// instead of returning null.
        /// </summary>
        public FormularLayout GetFormularLayout(PageType pageType)
        {
            switch (pageType)
            {
                case PageType.Registration: return FormularLayoutRegistrationPage;
                case PageType.Administration: return FormularLayoutAdministrationPage;
                case PageType.DownloadRegistration: return FormularLayoutDownloadRegistrationPage;
                case PageType.UnSubscribe: return FormularLayoutUnSubscribePage;
                case PageType.UnSubscribeChoose: return FormularLayoutUnSubscribeChoosePage;
                case PageType.UnSubscribeRequest: return FormularLayoutUnSubscribeRequestPage;
                case PageType.RequestUnsubscribeOnLink: return FormularLayoutRequestUnsubscribeOnLinkPage;
                case PageType.ForgotPassword: return FormularLayoutForgotPasswordPage;
                case PageType.NewPassword: return FormularLayoutNewPasswordPage;
                case PageType.PasswordConfirm: return FormularLayoutPasswordConfirmPage;
                case PageType.Login: return FormularLayoutLoginPage;
                case PageType.RegistrationRequest: return FormularLayoutRegistrationRequestPage;
                case PageType.RegistrationConfirmed: return FormularLayoutRegistrationConfirmedPage;
                case PageType.ForgotPasswordRequest: return FormularLayoutForgotPasswordRequestPage;
                case PageType.Reactivate: return FormularLayoutReactivatePage;
                case PageType.ReactivateRequest: return FormularLayoutReactivateRequestPage;
                default:
                    throw new ArgumentOutOfRangeException(nameof(pageType), pageType, null);
            }
        }

        /// <summary>
        /// Searches only the given page's layout. The id comparison ignores case under invariant
        /// culture rules, so "Field1" finds an item with Id "FIELD1". string.Compare treats two
        /// nulls as equal, so a null viewItemId matches the first item whose Id is null. Returns
        /// null when the list is null or nothing matches, but an unhandled pageType throws from
        /// GetFormularLayout.
        /// </summary>
        public ViewItemBase FindViewItem(PageType pageType, string viewItemId)
        {
            ViewItemBase viewItem = null;
            FormularLayout formularLayout = GetFormularLayout(pageType);

            List<ViewItemBase> treeListItems = formularLayout?.ViewItems;
            if (treeListItems != null)
            {
                viewItem = FindViewItem(treeListItems, viewItemBase => string.Compare(viewItemBase.Id, viewItemId, StringComparison.InvariantCultureIgnoreCase) == 0);
            }

            return viewItem;
        }

        /// <summary>
        /// Walks the tree depth-first in list order, testing each item before its children, so the
        /// first match in that order wins. For example, take [Group → [Field B1], Field B2] with a
        /// predicate matching ids starting with "B". The group fails, its child B1 matches and is
        /// returned, and B2 is never reached. A null list returns null.
        /// </summary>
        public ViewItemBase FindViewItem(List<ViewItemBase> childItems, Func<ViewItemBase, bool> matchFunc)
        {
            if (childItems == null)
            {
                return null;
            }

            foreach (var viewItemBase in childItems)
            {
                if (matchFunc(viewItemBase))
                {
                    return viewItemBase;
                }

                List<ViewItemBase> subItems = null;

                // ColumnItem derives from GroupItem, so a column passes both type tests and both
                // assign the same ChildViewItems list. Any other item type, including TitleItem
                // with its ChildControls, leaves subItems null and is not descended into.
                if (viewItemBase is ColumnItem)
                {
                    subItems = (viewItemBase as ColumnItem).ChildViewItems;
                }

                if (viewItemBase is GroupItem)
                {
                    subItems = (viewItemBase as GroupItem).ChildViewItems;
                }

                if (subItems != null)
                {
                    var viewItem = FindViewItem(subItems, matchFunc);
                    // A null result only means the subtree had no match, so the loop continues
                    // with the next sibling instead of returning.
                    if (viewItem != null)
                    {
                        return viewItem;
                    }
                }
            }

            return null;
        }
    }
}
