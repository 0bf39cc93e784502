/*
 * Extends the customer profile view item with primary and secondary texts and three optional
 * actions, each paired with a flag for running it after a close.
 */
namespace CyleRa.Compete.Social.Models
{
    using System;

    public class CustomerProfileDetailViewItem : CustomerProfileViewItem
    {
        public ConditionalAction SecondaryAction { get; set; }
        public ConditionalAction PrimaryAction { get; set; }
        public ConditionalAction ShowCustomerProfileAction { get; set; }
        public string PrimaryText { get; set; }
        public string SecondaryText { get; set; }
    }

    public class ConditionalAction
    {
        public bool IsPerformAfterClose { get; set; }

        public Action PrimaryAction { get; set; }
    }
}
