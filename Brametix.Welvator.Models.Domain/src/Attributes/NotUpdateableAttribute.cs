/*
 * Empty marker attribute; StageTask tags ID, ProjectID, SystemName and WebDocID with it.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Attributes
{
    public sealed class NotUpdateableAttribute : Attribute
    {
    }
}
