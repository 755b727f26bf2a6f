/*
 * Keeps one shared table of value-conversion callbacks, keyed by a numeric mapper id, for property
 * mappers to apply while copying values between view models and models. Each entry pairs a
 * view-to-model converter with a model-to-view converter, and either side may be null when only
 * one direction converts. GetCallbacksForMapper hands out the pair for an id. The two delegate
 * shapes take their arguments in different orders, matching the two callback properties of
 * BasePropertyMapper.
 */
using System;
using System.Collections.Generic;
using Quavivex.DataMappers.ViewModelMappers;
using Quavivex.DataModel;
using System.Reflection;
using System.Linq;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Enums;
using ViewModelToModelCallback = System.Func<Quavivex.DataMappers.ViewModelMappers.BasePropertyMapper, object, object, System.Type, object, System.Nullable<int>, System.Nullable<int>, System.Reflection.PropertyInfo, object>;
using ModelToViewModelCallback = System.Func<Quavivex.DataMappers.ViewModelMappers.BasePropertyMapper, object, System.Type, object, System.Reflection.PropertyInfo, object, System.Nullable<int>, System.Nullable<int>, bool, object>;

namespace Quavivex.DataMappers
{
    public sealed class MappingCallbacks
    {
        /// <summary>
        /// Keys 1 to 7 are filled in the constructor and never changed by this class. Item1 is the
        /// view-to-model delegate and Item2 the model-to-view one.
        /// </summary>
        private readonly Dictionary<long, Tuple<
                                              Func<BasePropertyMapper, object, object, Type, object, int?, int?, PropertyInfo, object>,
                                              Func<BasePropertyMapper, object, Type, object, PropertyInfo, object, int?,
                                              int?, bool, object>>> _callbacks;

        public static MappingCallbacks Instance { get; private set; }

        /// <summary>
        /// Builds the only instance, since the instance constructor is private.
        /// </summary>
        static MappingCallbacks()
        {
            Instance = new MappingCallbacks();
        }

        private MappingCallbacks()
        {
            _callbacks = new Dictionary<long, Tuple<
                                              Func<BasePropertyMapper, object, object, Type, object, int?, int?, PropertyInfo, object>,
                                              Func<BasePropertyMapper, object, Type, object, PropertyInfo, object, int?,
                                              int?, bool, object>>>()
            {
                { 1, new Tuple<ViewModelToModelCallback, ModelToViewModelCallback>(OnMapper9And19ViewModelToModel, null) },
                { 2, new Tuple<ViewModelToModelCallback, ModelToViewModelCallback>(OnMapper25ViewModelToModel, null) },
                { 3, new Tuple<ViewModelToModelCallback, ModelToViewModelCallback>(OnMapper44And45And82ViewModelToModel, OnMapper44And45And82ModelToViewModel) },
                { 4, new Tuple<ViewModelToModelCallback, ModelToViewModelCallback>(null, OnMapper131ModelToViewModel) },
                { 5, new Tuple<ViewModelToModelCallback, ModelToViewModelCallback>(null, OnMapper0ModelToViewModel) },
                { 6, new Tuple<ViewModelToModelCallback, ModelToViewModelCallback>(null, OnMapperTranslateFundInSpetialType) },
                { 7, new Tuple<ViewModelToModelCallback, ModelToViewModelCallback>(MasterFeederStatusViewModelToModel, MasterFeederStatusModelToViewModel) }
            };
        }

        /// <summary>
        /// Ignores value and always stamps SECNumberType.SECNumber801 on the model. modelType must
        /// expose that public property, or the call fails with a null reference.
        /// </summary>
        private static object OnMapper9And19ViewModelToModel(BasePropertyMapper mapper, object model, object rootModel, Type modelType, object value, int? row, int? column, PropertyInfo property)
        {
            PropertyInfo secNumberType = modelType.GetProperty("SECNumberType", BindingFlags.Instance | BindingFlags.Public);
            secNumberType.SetValue(model, SECNumberType.SECNumber801, null);
            return value;
        }

        /// <summary>
        /// Passes value through unchanged, whether or not row is set.
        /// </summary>
        private static object OnMapper25ViewModelToModel(BasePropertyMapper mapper, object model, object rootModel, Type modelType, object value, int? row, int? column, PropertyInfo property)
        {
            if (row == null)
            {
                return value;
            }
            return value;
        }

        /// <summary>
        /// Inverts a bool coming from the view: true becomes false, false becomes true, and null
        /// becomes false. A non-null value must be a boxed bool, or the cast throws.
        /// </summary>
        private static object OnMapper44And45And82ViewModelToModel(BasePropertyMapper mapper, object model, object rootModel, Type modelType, object value, int? row, int? column, PropertyInfo property)
        {
            if (value == null)
            {
                return false;
            }
            return !(bool)value;
        }

        /// <summary>
        /// Turns a model bool into an int for the view: true gives 0 and false gives 1. A null
        /// model value yields the bool false rather than an int.
        /// </summary>
        private static object OnMapper44And45And82ModelToViewModel(BasePropertyMapper mapper, object model, Type modelType, object rootModel, PropertyInfo property, object value, int? row, int? column, bool createIfEmpty)
        {
            if (value == null)
            {
                return false;
            }
            bool val = (bool) value;
            return val ? 0 : 1;
        }

        /// <summary>
        /// Replaces an HFTStrategyAllocation with its Id; any other value, null included, passes
        /// through unchanged.
        /// </summary>
        private static object OnMapper131ModelToViewModel(BasePropertyMapper mapper, object model, Type modelType, object rootModel, PropertyInfo property, object value, int? row, int? column, bool createIfEmpty)
        {
            var allocation = value as HFTStrategyAllocation;
            if (allocation != null)
            {
                return allocation.Id;
            }
            return value;
        }

        /// <summary>
        /// Same conversion as OnMapper131ModelToViewModel, registered under key 5 instead of 4.
        /// </summary>
        private static object OnMapper0ModelToViewModel(BasePropertyMapper mapper, object model, Type modelType, object rootModel, PropertyInfo property, object value, int? row, int? column, bool createIfEmpty)
        {
            var allocation = value as HFTStrategyAllocation;
            if (allocation != null)
            {
                return allocation.Id;
            }
            return value;
        }

        /// <summary>
        /// Sends a MasterFeederStatus to the view as its Id; other values pass through.
        /// </summary>
        private static object MasterFeederStatusModelToViewModel(BasePropertyMapper mapper, object model, Type modelType, object rootModel, PropertyInfo property, object value, int? row, int? column, bool createIfEmpty)
        {
            var status = value as MasterFeederStatus;
            if (status != null)
            {
                return status.Id;
            }
            return value;
        }

        /// <summary>
        /// Rebuilds a MasterFeederStatus from the view's Id through GetById, and null maps to
        /// MasterFeederStatus.None. A non-null value must be a boxed int.
        /// </summary>
        private static object MasterFeederStatusViewModelToModel(BasePropertyMapper mapper, object model, object rootModel, Type modelType, object value, int? row, int? column, PropertyInfo property)
        {
            if (value == null)
            {
                return MasterFeederStatus.None;
            }
            return MasterFeederStatus.GetById((int)value);
        }

        /// <summary>
        /// Swaps plain PrivateFund entries for the subclass that their FundType names, building
        /// each subclass from the original entry. It acts only when the runtime type of value is
        /// exactly PrivateFund[] and at least one element is exactly PrivateFund with a FundType.
        /// Elements that are already a subclass, or that have no FundType, stay as they are.
        /// </summary>
        private static object OnMapperTranslateFundInSpetialType(BasePropertyMapper mapper, object model, Type modelType, object rootModel, PropertyInfo property, object value, int? row, int? column, bool createIfEmpty)
        {
            if (value == null)
            {
                return null;
            }
                if (value.GetType() == typeof(PrivateFund[]) && ((PrivateFund[])value).Any(f => f.GetType() == typeof(PrivateFund) && f.FundType != null))
                {

                    // Changes the array in place, so the array the caller passed, and any model
                    // holding it, ends up with the subclass instances. The same reference is
                    // returned.
                    var list = value as PrivateFund[];
                    for (int i = 0; i < list.Length; i++)
                    {
                        if(list[i].GetType() != typeof(PrivateFund) || list[i].FundType == null)continue;

                        if (list[i].FundType.Equals(FundType.HedgeFund))
                        {
                            list[i] = new Quavivex.DataModel.HedgeFund(list[i]);
                        }

                        if (list[i].FundType.Equals(FundType.LiquidityFund))
                        {
                            list[i] = new Quavivex.DataModel.LiquidityFund(list[i]);
                        }

                        if (list[i].FundType.Equals(FundType.PrivateEquityFund))
                        {
                            list[i] = new Quavivex.DataModel.PrivateEquityFund(list[i]);
                        }

                    }
                }

            return value;
        }

        /// <summary>
        /// Uses TryGetValue, so an id with no entry, such as 8, yields null rather than throwing.
        /// </summary>
        public Tuple<Func<BasePropertyMapper, object, object, Type, object, int?, int?, PropertyInfo, object>, Func<BasePropertyMapper, object, Type, object, PropertyInfo, object, int?, int?, bool, object>> GetCallbacksForMapper(long mapperId)
        {
            Tuple<Func<BasePropertyMapper, object, object, Type, object, int?, int?, PropertyInfo, object>,
               Func<BasePropertyMapper, object, Type, object, PropertyInfo, object, int?, int?, bool, object>> callback;

            return _callbacks.TryGetValue(mapperId, out callback) ? callback : null;
        }
    }
}
