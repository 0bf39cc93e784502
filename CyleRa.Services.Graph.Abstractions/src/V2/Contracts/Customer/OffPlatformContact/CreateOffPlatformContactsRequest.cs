/*
 * Batch form of creating off-platform contacts, using the same NewOffPlatformContact shape with
 * one entry per contact.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact
{
    public class CreateOffPlatformContactsRequest
    {
        public List<NewOffPlatformContact> NewOffPlatformContacts { get; set; }
    }
}
