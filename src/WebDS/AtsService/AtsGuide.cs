/*
 * Adds lookup helpers to the reference guide the service returns, turning its per-kind arrays of
 * power objects, fields, steps and entities into answers for callers. Most methods switch on the
 * entity enum to pick the matching array, then filter it by name, by id, or by the entity a field
 * belongs to. Field rules come from FieldList, and for price zones they are narrowed further
 * through the zone-to-field links in ZFCrossLinks. The methods only read the arrays already set on
 * the instance, so those arrays must be filled before any of these methods is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Elrolor.Client.Communication.WebDS.AtsService;

namespace Elrolor.Client.Communication.WebDS.AtsService
{
    public partial class AtsGuide : INotifyPropertyChanged
    {
        /// <summary>
        /// Фильтр объектов
        /// </summary>
        public List<PwrObject> FilterObjects(PwrEntityEmum pswEntity, string filter)
        {
            // A new list is built on every call. An entity value with no case here, such as
            // Unknown, falls through the switch and yields an empty list rather than an error.
            var result = new List<PwrObject>();
            switch (pswEntity)
            {
                case PwrEntityEmum.EES:
                    // A null or empty filter keeps every object. Otherwise the test is a
                    // case-insensitive substring match on Name: for example, filter "nor" keeps
                    // "North Plant" and "Vinor". When a filter is given, each Name must be
                    // non-null, because IndexOf is called on it.
                    result.AddRange(EesList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                    break;
                case PwrEntityEmum.PriceZone:
                    result.AddRange(PriceZoneList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                    break;
                case PwrEntityEmum.Ues:
                    result.AddRange(UesList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                    break;
                case PwrEntityEmum.ZSP:
                    result.AddRange(ZspList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                    break;
                case PwrEntityEmum.Region:
                    // Region objects are drawn from RegionListEx here, while FindObjectById and
                    // GetObjectsByEntity read RegionList.
                    result.AddRange(RegionListEx.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                    break;
                case PwrEntityEmum.Company:
                    result.AddRange(CompanyList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                    break;
                case PwrEntityEmum.Station:
                    result.AddRange(StationList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                    break;
                case PwrEntityEmum.Rgu:
                    result.AddRange(RguList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                    break;
                case PwrEntityEmum.Node:
                    result.AddRange(NodeList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                    break;
                case PwrEntityEmum.Hub:
                    result.AddRange(HubList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                    break;
                case PwrEntityEmum.StationType:
                    result.AddRange(StationTypeList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                    break;
                case PwrEntityEmum.Town:
                    result.AddRange(TownList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                    break;
            }
            return result;
        }

        /// <summary>
        /// Фильтр объектов
        /// </summary>
        public List<PwrObject> FilterObjects(PwrEntityEmum[] pswEntities, string filter)
        {
            // Results for each requested entity are appended in the order of the array, using the
            // same name test as the single-entity overload. An empty array gives an empty list,
            // and a repeated entity adds its matches twice.
            var result = new List<PwrObject>();
            foreach (var pswEntity in pswEntities)
            {
                switch (pswEntity)
                {
                    case PwrEntityEmum.EES:
                        result.AddRange(EesList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                        break;
                    case PwrEntityEmum.PriceZone:
                        result.AddRange(PriceZoneList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                        break;
                    case PwrEntityEmum.Ues:
                        result.AddRange(UesList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                        break;
                    case PwrEntityEmum.ZSP:
                        result.AddRange(ZspList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                        break;
                    case PwrEntityEmum.Region:
                        result.AddRange(RegionListEx.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                        break;
                    case PwrEntityEmum.Company:
                        result.AddRange(CompanyList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                        break;
                    case PwrEntityEmum.Station:
                        result.AddRange(StationList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                        break;
                    case PwrEntityEmum.Rgu:
                        result.AddRange(RguList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                        break;
                    case PwrEntityEmum.Node:
                        result.AddRange(NodeList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                        break;
                    case PwrEntityEmum.Hub:
                        result.AddRange(HubList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                        break;
                    case PwrEntityEmum.StationType:
                        result.AddRange(StationTypeList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                        break;
                    case PwrEntityEmum.Town:
                        result.AddRange(TownList.Where(obj => string.IsNullOrEmpty(filter) || obj.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Выбрать поля доступные для объекта
        /// </summary>
        /// <param name="pswEntity">сущность</param>
        public List<PwrField> FilterFields(PwrEntityEmum pswEntity)
        {
            // Keeps the fields whose EntityId equals the given entity, in FieldList order. Passing
            // Unknown selects the shared fields.
            return FieldList.Where(field => field.EntityId == pswEntity).ToList();
        }

        /// <summary>
        /// Returns the fields usable for one concrete object. Price zones are narrowed per zone;
        /// every other entity gets all fields of its kind.
        /// </summary>
        public List<PwrField> FilterFields(PwrObject obj)
        {
            var result = new List<PwrField>();
            if (obj.EntityId == PwrEntityEmum.PriceZone)
            {
                // The ids of the fields linked to this zone are collected once, then tested with
                // Contains for each field. For example, if zone "1" links fields A and C, and
                // FieldList has price-zone fields A, B and C, the result is A and C. A zone with
                // no links gets an empty list.
                var fieldIdList = ZFCrossLinks.Where(link => link.ZoneId == obj.Id).Select(link => link.FieldId).ToList();
                result.AddRange(FieldList.Where(field => field.EntityId == obj.EntityId && fieldIdList.Contains(field.Id)));
            }
            else
            {
                // This branch returns immediately, so the local result list is used only in the
                // price-zone path.
                return FilterFields(obj.EntityId);
            }
            return result;
        }

        /// <summary>
        /// Выбрать общие поля (PwrEntityEmum.Unknown)
        /// </summary>
        public List<PwrField> CommonFields()
        {
            return FilterFields(PwrEntityEmum.Unknown);
        }


        /// <summary>
        /// Количество полей для заданного объекта
        /// </summary>
        public int CountEntityFields(PwrEntityEmum pswEntity)
        {
            // Builds the full filtered list just to read its size, so each call scans FieldList
            // once.
            return FilterFields(pswEntity).Count;
        }

        /// <summary>
        /// Выбрать шаг построения запроса
        /// </summary>
        public PwrStep GetPwrStep(PwrStepEnum pwrStep)
        {
            // Returns the first step with a matching Id, or null when StepList has none.
            return StepList.FirstOrDefault(ps => ps.Id.Equals(pwrStep));
        }

        /// <summary>
        /// Looks up one object by entity kind and id. It returns null when the id is absent, but
        /// throws for entity values the switch does not list, unlike FilterObjects, which returns
        /// an empty list in that case.
        /// </summary>
        public PwrObject FindObjectById(PwrEntityEmum entity, string id)
        {
            switch (entity)
            {
                case PwrEntityEmum.EES:
                    return FindObjectById(EesList, id);
                case PwrEntityEmum.PriceZone:
                    return FindObjectById(PriceZoneList, id);
                case PwrEntityEmum.Ues:
                    return FindObjectById(UesList, id);
                case PwrEntityEmum.ZSP:
                    return FindObjectById(ZspList, id);
                case PwrEntityEmum.Region:
                    return FindObjectById(RegionList, id);
                case PwrEntityEmum.Company:
                    return FindObjectById(CompanyList, id);
                case PwrEntityEmum.Station:
                    return FindObjectById(StationList, id);
                case PwrEntityEmum.Rgu:
                    return FindObjectById(RguList, id);
                case PwrEntityEmum.Node:
                    return FindObjectById(NodeList, id);
                case PwrEntityEmum.Hub:
                    return FindObjectById(HubList, id);
                case PwrEntityEmum.StationType:
                    return FindObjectById(StationTypeList, id);
                case PwrEntityEmum.Town:
                    return FindObjectById(TownList, id);
            }
            throw new Exception("Invalid entity type");
        }

        /// <summary>
        /// Returns the stored array itself, not a filtered copy, so callers see the same instances
        /// the guide holds. Unlisted entity values throw.
        /// </summary>
        public IEnumerable<PwrObject> GetObjectsByEntity(PwrEntityEmum entity)
        {
            switch (entity)
            {
                case PwrEntityEmum.EES:
                    return EesList;
                case PwrEntityEmum.PriceZone:
                    return PriceZoneList;
                case PwrEntityEmum.Ues:
                    return UesList;
                case PwrEntityEmum.ZSP:
                    return ZspList;
                case PwrEntityEmum.Region:
                    return RegionList;
                case PwrEntityEmum.Company:
                    return CompanyList;
                case PwrEntityEmum.Station:
                    return StationList;
                case PwrEntityEmum.Rgu:
                    return RguList;
                case PwrEntityEmum.Node:
                    return NodeList;
                case PwrEntityEmum.Hub:
                    return HubList;
                case PwrEntityEmum.StationType:
                    return StationTypeList;
                case PwrEntityEmum.Town:
                    return TownList;
            }
            throw new Exception("Invalid entity type");
        }

        private static PwrObject FindObjectById(IEnumerable<PwrObject> pwrObjects, string id)
        {
            // string.Equals is ordinal and case-sensitive: "Ab" does not match "ab". A null id
            // matches the first object whose Id is null.
            return pwrObjects.FirstOrDefault(o => string.Equals(o.Id, id));
        }

        /// <summary>
        /// Выбрать сущность
        /// </summary>
        public PwrEntity GetPwrEntity(PwrEntityEmum pwrEntityEmum)
        {
            // Returns null when EntityList has no entry for the value, which SortedEntityList
            // relies on to skip missing kinds.
            return EntityList.FirstOrDefault(pe => pe.Id == pwrEntityEmum);
        }

        /// <summary>
        /// Определить допустимо ли использовать поле для заданной сущности
        /// </summary>
        public bool IsAllowed(PwrEntityEmum pwrEntityEmum, PwrField field)
        {
            // Checks against all fields of the entity, not against the narrower per-zone list that
            // FilterFields(PwrObject) yields for price zones. The match is by field Id only.
            return FilterFields(pwrEntityEmum).Any(fld => string.Equals(fld.Id, field.Id));
        }

        /// <summary>
        /// Builds a fixed display order on every read. Kinds that are absent from EntityList are
        /// skipped, and Unknown is never included.
        /// </summary>
        public PwrEntity[] SortedEntityList
        {
            get
            {
                var entities = new List<PwrEntity>();
                var entity = GetPwrEntity(PwrEntityEmum.EES);
                if (entity != null)
                    entities.Add(entity);
                entity = GetPwrEntity(PwrEntityEmum.PriceZone);
                if (entity != null)
                    entities.Add(entity);
                entity = GetPwrEntity(PwrEntityEmum.Ues);
                if (entity != null)
                    entities.Add(entity);
                entity = GetPwrEntity(PwrEntityEmum.ZSP);
                if (entity != null)
                    entities.Add(entity);
                entity = GetPwrEntity(PwrEntityEmum.Region);
                if (entity != null)
                    entities.Add(entity);
                // Town is placed right after Region here, whereas the switches elsewhere list it
                // last.
                entity = GetPwrEntity(PwrEntityEmum.Town);
                if (entity != null)
                    entities.Add(entity);
                entity = GetPwrEntity(PwrEntityEmum.Company);
                if (entity != null)
                    entities.Add(entity);
                entity = GetPwrEntity(PwrEntityEmum.Station);
                if (entity != null)
                    entities.Add(entity);
                entity = GetPwrEntity(PwrEntityEmum.Rgu);
                if (entity != null)
                    entities.Add(entity);
                entity = GetPwrEntity(PwrEntityEmum.Node);
                if (entity != null)
                    entities.Add(entity);
                entity = GetPwrEntity(PwrEntityEmum.Hub);
                if (entity != null)
                    entities.Add(entity);
                entity = GetPwrEntity(PwrEntityEmum.StationType);
                if (entity != null)
                    entities.Add(entity);
                // A fresh array is returned each time, so changing it does not affect later reads.
                return entities.ToArray();
            }
        }

        /// <summary>
        /// Resolves the OKPO code of the company behind an object. It returns null when CompanyInfo
        /// is unset or has no matching entry.
        /// </summary>
        public string GetOKPO(PwrObject pwrObject)
        {
            if (CompanyInfo == null)
                return null;
            var objectId = pwrObject.Id;
            // Stations and RGUs are looked up by their owning CompanyId, and any other object by
            // its own Id. For example, a station with CompanyId "42" returns the OKPO of the info
            // entry with Id "42".
            if (pwrObject is PwrStation)
                objectId = (pwrObject as PwrStation).CompanyId;
            else if (pwrObject is PwrRgu)
                objectId = (pwrObject as PwrRgu).CompanyId;
            // The first matching info entry wins, and the id comparison is ordinal.
            return CompanyInfo.Where(info => string.Equals(objectId, info.Id)).Select(info => info.OKPO).FirstOrDefault();
        }
    }
}
