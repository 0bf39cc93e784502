/*
 * Data contract for a product attached to a subscription. The named DataMember attributes map wire
 * keys such as ProductID and ProductIsActive onto these property names.
 */
using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.Subscriptions.Models;

[DataContract]
public class ProductInformation
{
    [DataMember]
    public string Description { get; set; }

    [DataMember(Name = "ProductID")]
    public int ProductId { get; set; }

    [DataMember(Name = "ProductTypeID")]
    public int ProductTypeId { get; set; }

    [DataMember]
    public string ProductName { get; set; }

    [DataMember(Name = "ProductIsActive")]
    public bool IsActive { get; set; }

    [DataMember]
    public bool ProductTypeIsActive { get; set; }
}
