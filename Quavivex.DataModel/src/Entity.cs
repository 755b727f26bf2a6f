/*
 * Plain data holder for an entity's free-text name and its two standard identifiers; it has no
 * behavior and does not validate either identifier's format.
 */
using System;
using Newtonsoft.Json;

namespace Quavivex.DataModel
{
    [Serializable]
    public class Entity
    {
        /// <summary>
        /// Name of the entity (free text)
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Business Identifier Code of the entity, ISO 9362
        /// </summary>
        public string BIC { get; set; }

        /// <summary>
        /// Legal Entity Identifier of the entity, ISO 17442
        /// </summary>
        public string LEI { get; set; }
    }
}
