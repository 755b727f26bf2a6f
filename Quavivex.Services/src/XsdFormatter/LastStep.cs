/*
 * Pairs an object reached by a mapper walk with the mapper naming its property.
 */
using System;
using Quavivex.DAO.EntitiesXml;

namespace Quavivex.Services.XsdFormatter
{
    public class LastStep
    {
        public Mapper Mapper { get; set; }
        public Object Model { get; set; }
    }
}
