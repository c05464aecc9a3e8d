/*
 * Runs the named business blocks and modules of the desktop service through one shared engine. It
 * reads attributes on the types of the running assembly to build a cache of request metadata and
 * to create block and module instances, keeping only the blocks whose user-level bits overlap the
 * current context. The Default getter creates the single engine with a fresh Context.
 * InitUserLogonEngine adds the hand-built UserBlock. InitConfigUtils then calls RefreshEngine,
 * which runs RefreshBlocks before RefreshModules, because modules are only placed into blocks that
 * are already in BlocksPool. Execute dispatches calls by block and module name after a bitwise
 * permission check. Observers are bound by reflection to module events and recorded so they can be
 * detached later, and block and module events are relayed to OnLogging and OnException.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace cn.fennonex.desktop.fenxiao.service.business
{
    /// <summary>
    /// 基础业务引擎
    /// </summary>
    public class BusinessEngine : BusinessPart
    {

        #region 附加事件处理方法

        /// <summary>
        /// Maps each attached handler, keyed by the pair (observer object, (handler attribute,
        /// handler method)), to the delegate that was created for it. AutoDetachHandler must remove
        /// that same delegate instance from the module event. If an equal key is already present,
        /// Add throws before the event is subscribed, and AutoAttachHandler's per-handler catch
        /// skips that handler.
        /// </summary>
        private Dictionary<KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>, Delegate>
            AttachedDelegates;

        #endregion

        #region 默认业务处理引擎实例

        /// <summary>
        /// Backing field for Default. It is protected static, so the engine is shared by all
        /// callers in the process.
        /// </summary>
        protected static BusinessEngine _Default;

        /// <summary>
        /// 默认业务处理引擎实例（用于支持JieBeiDispatcher进行静态调度）
        /// </summary>
        public static BusinessEngine Default
        {
            get
            {
                // Lazily created on first access with a new Context. CurrentConfig stays null
                // until InitConfigUtils or UserLogonInitConfigUtils is called, and BlocksPool
                // stays empty until InitUserLogonEngine or a refresh fills it.
                if (_Default == null)
                {
                    _Default = new BusinessEngine();
                    _Default.CurrentContext = new Context();
                }
                return _Default;
            }
        }

        /// <summary>
        /// A single dictionary shared by every caller of EmptyParameters.
        /// </summary>
        private static Dictionary<string, object> _EmptyParameters;
        /// <summary>
        /// 空参数
        /// </summary>
        public static Dictionary<string, object> EmptyParameters
        {
            get
            {
                if (_EmptyParameters == null)
                {
                    _EmptyParameters = new Dictionary<string, object>();
                }
                // The shared instance is cleared on every read. Entries that one caller adds are
                // wiped the next time any code reads EmptyParameters, so callers must not keep it
                // or write to it.
                _EmptyParameters.Clear();
                return _EmptyParameters;
            }
        }

        #endregion

        #region 请求关联

        /// <summary>
        /// 为了加载目标程序集，对目标程序集进行分析，获取程序集下所有的请求类。
        /// String: 请求类全名
        /// KeyValuePair<MireVoRequestAttribute, Dictionary<String, MireVoRequestParameterAttribute>>: 请求类对应的键值对
        /// KeyValuePair<MireVoRequestAttribute, Dictionary<String, MireVoRequestParameterAttribute>>:
        /// MireVoRequestAttribute: 请求类（当前Key）的属性
        /// Dictionary<String, MireVoRequestParameterAttribute>: 请求类（当前Key）的所有参数的属性（参数的名字不固定，供外界映射）
        /// </summary>
        private Dictionary<String, KeyValuePair<MireVoRequestAttribute, Dictionary<String, MireVoRequestParameterAttribute>>> _RequestsInformation;
        /// <summary>
        /// Built on first read and cached after that. Later reads return the same dictionary and
        /// never scan again. Keys are the upper-cased FullName of each request attribute, so
        /// lookups must also upper-case the name. For example, a FullName "Order.Query" is stored
        /// under "ORDER.QUERY".
        /// </summary>
        public Dictionary<String, KeyValuePair<MireVoRequestAttribute, Dictionary<String, MireVoRequestParameterAttribute>>> RequestsInformation
        {
            get
            {
                if (_RequestsInformation == null)
                {
                    // The dictionary is assigned before the scan starts. If GetTypes or attribute
                    // reading throws, the catch below swallows the error, and whatever was
                    // collected up to that point is cached as the final result.
                    _RequestsInformation = new Dictionary<string, KeyValuePair<MireVoRequestAttribute, Dictionary<String, MireVoRequestParameterAttribute>>>();
                    //  对每个类型的定义进行分析
                    try
                    {
                        foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
                        {
                            foreach (Attribute attribute in Attribute.GetCustomAttributes(type))
                            {
                                //  是程序块声明
                                if (attribute is MireVoRequestAttribute)
                                {
                                    MireVoRequestAttribute attributeCast = attribute as MireVoRequestAttribute;
                                    Dictionary<string, MireVoRequestParameterAttribute> parametersInformation = new Dictionary<string, MireVoRequestParameterAttribute>();
                                    // Only properties visible to GetProperties() with no binding
                                    // flags are read, meaning public ones. Their parameter
                                    // attributes are keyed by the upper-cased ApplyParam value.
                                    foreach (PropertyInfo pInfo in type.GetProperties())
                                    {
                                        foreach (Attribute attributeSearchInProperty in Attribute.GetCustomAttributes(pInfo))
                                        {
                                            //  当前属性是维护请求参数属性
                                            if (attributeSearchInProperty is MireVoRequestParameterAttribute)
                                            {
                                                MireVoRequestParameterAttribute attributeSearchInPropertyCast = attributeSearchInProperty as MireVoRequestParameterAttribute;
                                                // Names are compared upper-cased, so "userId" and
                                                // "USERID" collide. When two properties map to the
                                                // same protocol parameter, the first property found
                                                // keeps the slot and the other is ignored.
                                                if (!parametersInformation.ContainsKey(attributeSearchInPropertyCast.ApplyParam.ToUpper()))
                                                {
                                                    parametersInformation.Add(attributeSearchInPropertyCast.ApplyParam.ToUpper(), attributeSearchInPropertyCast);
                                                }
                                                else
                                                {
                                                    //  两个属性映射了一个协议参数
                                                }

                                                // Only the first MireVoRequestParameterAttribute on
                                                // a property is taken.
                                                break;
                                            }
                                        }
                                    }

                                    // When two request types declare the same FullName, ignoring
                                    // case, the first type scanned wins and the later one is
                                    // dropped without notice.
                                    if (!_RequestsInformation.ContainsKey(attributeCast.FullName.ToUpper()))
                                    {
                                        _RequestsInformation.Add(attributeCast.FullName.ToUpper(), new KeyValuePair<MireVoRequestAttribute, Dictionary<string, MireVoRequestParameterAttribute>>(attribute as MireVoRequestAttribute, parametersInformation));
                                    }
                                    else
                                    {
                                        //  多个请求属性了一个请求ID
                                    }
                                    // Only the first MireVoRequestAttribute on a type is used.
                                    break;
                                }
                            }

                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                return _RequestsInformation;

            }
        }


        #endregion

        #region 业务组件处理池

        /// <summary>
        /// Maps block names to live block instances. RefreshBlocks, InitUserLogonEngine and the
        /// indexer fill it, and every lookup in Execute, attach and detach goes through it. The
        /// public setter can replace the whole pool.
        /// </summary>
        private IDictionary<String, BusinessBlock> blocksPool;
        /// <summary>
        /// 业务组件处理池
        /// </summary>
        public IDictionary<String, BusinessBlock> BlocksPool
        {
            get { return blocksPool; }
            set { blocksPool = value; }
        }

        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public BusinessBlock this[String index] 
        {
            get
            {
                // A missing block is reported through OnException first and then thrown to the
                // caller as a NullReferenceException. Callers that only need a check should use
                // IsExistBlock.
                if (BlocksPool.ContainsKey(index))
                {
                    return BlocksPool[index];
                }
                else
                {
                    Exception ex = new NullReferenceException(String.Format("没有找到业务块'{0}'，是否忘记进入系统登录阶段?", index));
                    OnException(ex, ex.Message, this);
                    throw ex;
                }
            }
            set
            {
                // Removing before adding makes assignment an upsert. Assigning to an existing name
                // replaces that block instead of throwing as Add would.
                if (BlocksPool.ContainsKey(index))
                {
                    BlocksPool.Remove(index);
                }
                BlocksPool.Add(index, value);
            }
        }

        #endregion

        #region 业务引擎处理上下文及配置管理

        /// <summary>
        /// The context holds UserLevel, a bit mask. Execute, RefreshBlocks and RefreshEngine AND it
        /// against each block's or module's UserLevel. Only internal code can replace it.
        /// </summary>
        private Context context;
        /// <summary>
        /// 业务引擎处理上下文
        /// </summary>
        public Context CurrentContext
        {
            get { return context; }
            internal set { context = value; }
        }

        /// <summary>
        /// Passed to every module through StartExecute. It is null until one of the two config
        /// setters has run.
        /// </summary>
        private IConfigUtils configUtils;
        /// <summary>
        /// 配置管理
        /// </summary>
        public IConfigUtils CurrentConfig
        {
            get { return configUtils; }
            internal set { configUtils = value; }
        }

        #endregion

        #region 业务引擎的构造

        /// <summary>
        /// 初始化引擎
        /// </summary>
        private BusinessEngine()
        {
            // The constructor is private, so outside code gets the engine through Default. Both
            // collections are created here so the attach and pool code never sees null.
            AttachedDelegates = new Dictionary<KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>, Delegate>();
            BlocksPool = new Dictionary<string, BusinessBlock>();
        }

        #endregion

        #region 业务引擎公开处理方法

        /// <summary>
        /// 通过指定块和模块异步调用一个业务处理器
        /// </summary>
        /// <param name="block">业务块名</param>
        /// <param name="module">业务模块</param>
        /// <param name="parameters">引入参数</param>
        /// <returns>一个业务执行器的句柄（以便外界进程可以通过调用其abort方法停止处理）</returns>
        public void Execute(String block, String module,
            IDictionary<String, Object> parameters, Object executor = null)
        {
            // Every failure in this method is caught below and routed to OnException with the
            // executor as the sender argument. Failures include an unknown module, a permission
            // denial and anything thrown synchronously by StartExecute. Nothing reaches the
            // caller.
            try
            {
                // The existence check must come first, because the permission test below indexes
                // BlocksPool[block][module] directly.
                if (IsExistModule(block, module))
                {
                    //  增加了对用户登录权限的判断
                    if ((this.CurrentContext.UserLevel & BlocksPool[block][module].ModuleInfo.UserLevel) != 0)
                    {
                        // Permission is a bit overlap. For example, a context UserLevel of 6
                        // (binary 110) and a module level of 4 (binary 100) give 4, so the module
                        // runs. A module level of 1 (binary 001) gives 0 and is refused. The block
                        // and module names are passed on together with config, context, parameters
                        // and executor.
                        BlocksPool[block][module].StartExecute(this, this.CurrentConfig, this.CurrentContext, parameters, executor, block, module);
                    }
                    else
                    {
                        Debug.WriteLine(String.Format("请求的业务模块{0}({1})已经受限于用户权限!", block, module));
                        // The same text goes to the debug output and into the exception. The catch
                        // below then wraps it with the block and module names.
                        throw new Exception(String.Format("请求的业务模块{0}({1})已经受限于用户权限!", block, module));
                    }
                }
                else
                {
                    Debug.WriteLine(String.Format("系统无法识别业务块{0}({1})!", block, module));
                    throw new Exception(String.Format("系统无法识别业务块{0}({1})!", block, module));
                }
            }
            catch (Exception ex)
            {
                //  异步执行时的异常都会返回到这里
                OnException(ex, String.Format("执行业务块{0}({1})出现异常，详细信息：({2})", block, module, ex.Message), executor);
            }
        }

        #region 业务引擎对外部观察者的注册支持

        /// <summary>
        /// 为目标对象附加事件处理器（尽可能的执行，失败忽略）
        /// </summary>
        /// <param name="target">目标对象</param>
        public void AutoAttachHandler(IBusinessEventHandler target)
        {
            // Each handler entry pairs an attribute, which gives block, module and event-argument
            // type, with the method to bind. Each entry has its own try/catch, so one failure does
            // not stop the rest. Failures include a method signature that does not match the event
            // or a duplicate key in AttachedDelegates.
            foreach (KeyValuePair<BusinessEventHandlerAttribute, MethodInfo> handler in target.GetHandlerMethods())
            {
                try
                {
                    //  该模块可能并不存在
                    if (IsExistModule(handler.Key.Block, handler.Key.Module))
                    {
                        BusinessModule searched = BlocksPool[handler.Key.Block][handler.Key.Module];
                            Delegate attachMethod = null;
                            // The event-argument type selects one of four module events:
                            // ExceptionEvent, LoggingEvent, ExecutedEvent or ExecuteEvent. A
                            // handler with any other argument type falls through all branches and
                            // is neither recorded nor subscribed.
                            if (handler.Key.EventArgsType.Equals(typeof(BusinessExceptionEventArgs)))
                            {
                                Debug.WriteLine(String.Format("附加{0}.{1}.BusinessExceptionEventArgs到{2}处理方法{3}...", handler.Key.Block, handler.Key.Module, "", handler.Value.Name));
                                // CreateDelegate binds the named method on target to the event's
                                // handler type. A method with an incompatible signature throws
                                // here, before anything is recorded.
                                attachMethod = Delegate.CreateDelegate(
                                    searched.GetType().GetEvent("ExceptionEvent").EventHandlerType,
                                    target, handler.Value.Name);
                                // The delegate is recorded before it is subscribed. If Add throws
                                // on a duplicate key, the event is never subscribed, so the same
                                // method is not attached twice.
                                AttachedDelegates.Add(
                                    new KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>
                                        (target, new KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>(handler.Key, handler.Value)),
                                    attachMethod);
                                searched.GetType().GetEvent("ExceptionEvent").AddEventHandler(searched, attachMethod);
                            }
                            else if (handler.Key.EventArgsType.Equals(typeof(BusinessLoggingEventArgs)))
                            {
                                Debug.WriteLine(String.Format("附加{0}.{1}.BusinessLoggingEventArgs到{2}处理方法{3}...", handler.Key.Block, handler.Key.Module, "", handler.Value.Name));
                                attachMethod = Delegate.CreateDelegate(
                                    searched.GetType().GetEvent("LoggingEvent").EventHandlerType,
                                    target, handler.Value.Name);
                                AttachedDelegates.Add(
                                    new KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>
                                        (target, new KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>(handler.Key, handler.Value)),
                                    attachMethod);
                                searched.GetType().GetEvent("LoggingEvent").AddEventHandler(searched, attachMethod);
                            }
                            else if (handler.Key.EventArgsType.Equals(typeof(BusinessModuleExecutedEventArgs)))
                            {
                                Debug.WriteLine(String.Format("附加{0}.{1}.BusinessModuleExecutedEventArgs到{2}处理方法{3}...", handler.Key.Block, handler.Key.Module, "", handler.Value.Name));
                                attachMethod = Delegate.CreateDelegate(
                                    searched.GetType().GetEvent("ExecutedEvent").EventHandlerType,
                                    target, handler.Value.Name);
                                AttachedDelegates.Add(
                                    new KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>
                                        (target, new KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>(handler.Key, handler.Value)),
                                    attachMethod);
                                searched.GetType().GetEvent("ExecutedEvent").AddEventHandler(searched, attachMethod);
                            }
                            else if (handler.Key.EventArgsType.Equals(typeof(BusinessModuleExecuteEventArgs)))
                            {
                                Debug.WriteLine(String.Format("附加{0}.{1}.BusinessModuleExecuteEventArgs到{2}处理方法{3}...", handler.Key.Block, handler.Key.Module, "", handler.Value.Name));
                                attachMethod = Delegate.CreateDelegate(
                                    searched.GetType().GetEvent("ExecuteEvent").EventHandlerType,
                                    target, handler.Value.Name);
                                AttachedDelegates.Add(
                                    new KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>
                                        (target, new KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>(handler.Key, handler.Value)),
                                    attachMethod);
                                searched.GetType().GetEvent("ExecuteEvent").AddEventHandler(searched, attachMethod);
                            }
                    }
                    else
                    {
                        //  该模块并不存在
                        //  没有找到块或者模块有可能该用户不能访问
                        Debug.WriteLine(String.Format("附加{0}.{1}到处理方法{2}，无法添加!", handler.Key.Block, handler.Key.Module, handler.Value.Name));
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 自动分离目标对象的处理器
        /// </summary>
        /// <param name="target">目标对象</param>
        public void AutoDetachHandler(IBusinessEventHandler target)
        {
            // Walks backwards by index because entries are removed inside the loop, and removing
            // while enumerating a Dictionary with foreach would throw. Entries at lower indices
            // keep their position after a removal, since nothing is added during the loop.
            // ElementAt is linear, so the loop is quadratic in the number of attached handlers.
            for (int i = AttachedDelegates.Count - 1; i >= 0; i--)
            {
                KeyValuePair<KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>, Delegate> detachingDelegateGroup = AttachedDelegates.ElementAt(i);
                // Matches the observer with Equals. Every entry recorded for this target is
                // detached, whatever module it was bound to.
                if (detachingDelegateGroup.Key.Key.Equals(target))
                {
                    // Looks up the module the handler was attached to, using the block and module
                    // names stored in the recorded attribute.
                    BusinessModule searched = BlocksPool[detachingDelegateGroup.Key.Value.Key.Block][detachingDelegateGroup.Key.Value.Key.Module];
                    if (detachingDelegateGroup.Key.Value.Key.EventArgsType.Equals(typeof(BusinessExceptionEventArgs)))
                    {
                        Debug.WriteLine(String.Format("取消附加{0}.{1}.BusinessExceptionEventArgs到{2}处理方法{3}...", detachingDelegateGroup.Key.Value.Key.Block, detachingDelegateGroup.Key.Value.Key.Module, "", detachingDelegateGroup.Key.Value.Value.Name));
                        // Removes the exact delegate instance stored at attach time. A freshly
                        // created delegate would not be the object that was subscribed.
                        searched.GetType().GetEvent("ExceptionEvent").RemoveEventHandler(searched, detachingDelegateGroup.Value);
                    }
                    if (detachingDelegateGroup.Key.Value.Key.EventArgsType.Equals(typeof(BusinessLoggingEventArgs)))
                    {
                        Debug.WriteLine(String.Format("取消附加{0}.{1}.BusinessLoggingEventArgs到{2}处理方法{3}...", detachingDelegateGroup.Key.Value.Key.Block, detachingDelegateGroup.Key.Value.Key.Module, "", detachingDelegateGroup.Key.Value.Value.Name));
                        searched.GetType().GetEvent("LoggingEvent").RemoveEventHandler(searched, detachingDelegateGroup.Value);
                    }
                    if (detachingDelegateGroup.Key.Value.Key.EventArgsType.Equals(typeof(BusinessModuleExecutedEventArgs)))
                    {
                        Debug.WriteLine(String.Format("取消附加{0}.{1}.BusinessModuleExecutedEventArgs到{2}处理方法{3}...", detachingDelegateGroup.Key.Value.Key.Block, detachingDelegateGroup.Key.Value.Key.Module, "", detachingDelegateGroup.Key.Value.Value.Name));
                        searched.GetType().GetEvent("ExecutedEvent").RemoveEventHandler(searched, detachingDelegateGroup.Value);
                    }
                    if (detachingDelegateGroup.Key.Value.Key.EventArgsType.Equals(typeof(BusinessModuleExecuteEventArgs)))
                    {
                        Debug.WriteLine(String.Format("取消附加{0}.{1}.BusinessModuleExecuteEventArgs到{2}处理方法{3}...", detachingDelegateGroup.Key.Value.Key.Block, detachingDelegateGroup.Key.Value.Key.Module, "", detachingDelegateGroup.Key.Value.Value.Name));
                        searched.GetType().GetEvent("ExecuteEvent").RemoveEventHandler(searched, detachingDelegateGroup.Value);
                    }
                    // Dropping the record lets the same target attach again later without a
                    // duplicate-key failure.
                    AttachedDelegates.Remove(detachingDelegateGroup.Key);
                }
            }
        }

        #endregion

        #endregion

        #region 业务引擎内部处理方法

        /// <summary>
        /// 刷新系统定义中所有块状态
        /// </summary>
        internal void RefreshBlocks()
        {
            //  对每个类型的定义进行分析
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                // Only the first BusinessBlockAttribute on a type is used. The break at the end of
                // this branch stops further attributes on that type.
                foreach (Attribute attribute in Attribute.GetCustomAttributes(type))
                {
                    //  是程序块声明
                    if (attribute is BusinessBlockAttribute)
                    {
                        // Blocks are filtered by the same bit overlap as Execute. For example, a
                        // block level of 2 with a user level of 1 gives 0, so that block is not
                        // created.
                        BusinessBlockAttribute attributeBlockCast = attribute as BusinessBlockAttribute;
                        //  根据当前用户的权限等级维护初始化当前已经定义的业务块
                        if ((this.CurrentContext.UserLevel & attributeBlockCast.UserLevel) != 0)
                        {
                            //  添加定义块到表
                            if (!BlocksPool.ContainsKey(attributeBlockCast.Name))
                            {
                                // Only a public parameterless constructor is found by
                                // GetConstructor(Type.EmptyTypes). Types without one are logged
                                // and skipped.
                                if (type.GetConstructor(System.Type.EmptyTypes) != null)
                                {
                                    Debug.WriteLine(String.Format("发现新的业务块（{0}）已经初始化到池中（{1}）。", attributeBlockCast.Name, attributeBlockCast.Description));
                                    BlocksPool.Add(attributeBlockCast.Name, type.GetConstructor(System.Type.EmptyTypes).Invoke(new object[] { }) as BusinessBlock);
                                    // The engine subscribes to the new block's exception and
                                    // logging events so they surface through OnException and
                                    // OnLogging.
                                    BlocksPool[attributeBlockCast.Name].ExceptionEvent += new EventHandler<BusinessExceptionEventArgs>(BusinessEngine_ExceptionEvent);
                                    BlocksPool[attributeBlockCast.Name].LoggingEvent += new EventHandler<BusinessLoggingEventArgs>(BusinessEngine_LoggingEvent);
                                }
                                else
                                {
                                    //  如果业务块没有构造则忽略
                                    Debug.WriteLine(String.Format("在配置中发现业务块（{0}）没有实现（{1}），忽略。", attributeBlockCast.Name, attributeBlockCast.Description));

                                }

                            }
                            else
                            {
                                // An existing name is kept and not re-created. This preserves a
                                // UserBlock added by InitUserLogonEngine and blocks from earlier
                                // refreshes, along with their modules and attached observers.
                                Debug.WriteLine(String.Format("在配置中发现业务块（{0}）已经存在（{1}），忽略。", attributeBlockCast.Name, attributeBlockCast.Description));
                            }
                        }
                        else
                        {
                            Debug.WriteLine(String.Format("用户权限（{0}）无法初始化业务块{1}，该块要求权限（{2}）", this.CurrentContext.UserLevel, attributeBlockCast.Name, attributeBlockCast.UserLevel));
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 刷新系统定义中所有模块状态
        /// </summary>
        internal void RefreshModules()
        {
            //  对每个类型的定义进行分析
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                // Only the first BusinessModuleAttribute on a type is read; the break below stops
                // the attribute loop. No user-level test happens here, so modules are created
                // regardless of their own level, and Execute checks permission on each call.
                foreach (Attribute attribute in Attribute.GetCustomAttributes(type))
                {
                    //  是模块声明
                    if (attribute is BusinessModuleAttribute)
                    {
                        BusinessModuleAttribute attributeModuleCast = attribute as BusinessModuleAttribute;
                        //  根据当前已经定义的业务块维护模块，扫描该模块属于哪个块，找到后继续查询是否存在该模块
                        foreach (BusinessBlock blockWillProcess in BlocksPool.Values)
                        {
                            // The module's declared BlockType must equal the block instance's
                            // runtime type exactly. A module whose block is absent from
                            // BlocksPool, for example because it was filtered by permission, is
                            // silently not created.
                            if (attributeModuleCast.BlockType.Equals(blockWillProcess.GetType()))
                            {
                                //  添加定义模块到表
                                if (!blockWillProcess.ModulesPool.ContainsKey(attributeModuleCast.Name))
                                {
                                    if (type.GetConstructor(System.Type.EmptyTypes) != null)
                                    {
                                        // Modules also need a public parameterless constructor.
                                        // Only their logging event is wired to the engine here.
                                        blockWillProcess.ModulesPool.Add(attributeModuleCast.Name, type.GetConstructor(System.Type.EmptyTypes).Invoke(new object[] { })as BusinessModule);
                                        blockWillProcess.ModulesPool[attributeModuleCast.Name].LoggingEvent += new EventHandler<BusinessLoggingEventArgs>(BusinessEngine_LoggingEvent);
                                        Debug.WriteLine(String.Format("模块（{0}.{1}：{2}-{3}）已经实例化。", blockWillProcess.BlockInfo.Name, blockWillProcess.BlockInfo.Description, attributeModuleCast.Name, attributeModuleCast.Description));

                                    }
                                    else
                                    {
                                        //  如果业务模块没有构造则忽略
                                        Debug.WriteLine(String.Format("在配置中发现模块（{0}.{1}：{2}-{3}）没有实现，忽略。", blockWillProcess.BlockInfo.Name, blockWillProcess.BlockInfo.Description, attributeModuleCast.Name, attributeModuleCast.Description));
                                    }

                                }
                                else
                                {
                                    Debug.WriteLine(String.Format("在配置中发现模块（{0}.{1}：{2}-{3}）已经存在，忽略。", blockWillProcess.BlockInfo.Name, blockWillProcess.BlockInfo.Description, attributeModuleCast.Name, attributeModuleCast.Description));
                                }
                                // Stops at the first block instance of the matching type.
                                break;
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 依据当前上下文刷新引擎
        /// </summary>
        internal void RefreshEngine()
        {
            // Any exception during the refresh is swallowed. A failure part way through leaves the
            // pools partly refreshed with no report.
            try
            {
                //  清除不可用的模块
                foreach (BusinessBlock block in BlocksPool.Values)
                {
                    foreach (BusinessModule module in block.ModulesPool.Values)
                    {
                        // Modules whose level no longer overlaps the current user level are
                        // aborted and cleaned through AbortAndClean. They stay in ModulesPool, and
                        // Execute refuses them through its own permission check.
                        if((module.ModuleInfo.UserLevel & this.CurrentContext.UserLevel) == 0)
                        {
                            module.AbortAndClean();
                        }
                    }
                }

                //  刷新后台业务块阵
                RefreshBlocks();

                //  刷新后台业务块中的业务模块阵
                RefreshModules();
            }
            catch (Exception)
            {
                //  忽略
            }
            finally
            {
                // Runs whether or not the refresh succeeded.
                GC.Collect();
            }
        }

        /// <summary>
        /// （在知道Context时）初始化引擎的配置管理器
        /// </summary>
        /// <param name="configUtils">配置管理器</param>
        public void InitConfigUtils(IConfigUtils configUtils)
        {
            // Stores the config and then rebuilds the pools from the current context. It is meant
            // for use once the context's user level is known.
            this.CurrentConfig = configUtils;
            RefreshEngine();
        }

        /// <summary>
        /// Stores the config without touching the pools, so blocks and modules stay as they are
        /// until a refresh runs.
        /// </summary>
        public void UserLogonInitConfigUtils(IConfigUtils configUtils)
        {
            this.CurrentConfig = configUtils;
        }

        /// <summary>
        /// 依据默认的账户登录块的定义初始化
        /// </summary>
        public void InitUserLogonEngine()
        {
            // Builds the UserBlock by hand instead of through attribute scanning. The block is
            // subscribed like scanned blocks, and its six modules are registered under fixed names
            // that Execute callers must use, for example Execute("UserBlock", "UserLogonModule",
            // ...).
            UserBlock defaultUserLogonBlock = new UserBlock();
            defaultUserLogonBlock.ExceptionEvent += new EventHandler<BusinessExceptionEventArgs>(BusinessEngine_ExceptionEvent);
            defaultUserLogonBlock.LoggingEvent += new EventHandler<BusinessLoggingEventArgs>(BusinessEngine_LoggingEvent);
            defaultUserLogonBlock.ModulesPool.Add("UserLogonModule", new module.user.UserLogonModule());
            defaultUserLogonBlock.ModulesPool.Add("JYTUserActiveModule", new module.user.JYTUserActiveModule());
            defaultUserLogonBlock.ModulesPool.Add("RegistUserModule", new module.user.RegistUserModule());
            defaultUserLogonBlock.ModulesPool.Add("SendVcodeModule", new module.user.SendVcodeModule());
            defaultUserLogonBlock.ModulesPool.Add("VerificationVCodeModule", new module.user.VerificationVCodeModule());
            defaultUserLogonBlock.ModulesPool.Add("GetCurrentVersionModule", new module.user.GetCurrentVersionModule());
            // Subscribes the engine's logging relay on every module added above, matching what
            // RefreshModules does for scanned modules.
            foreach (String key in defaultUserLogonBlock.ModulesPool.Keys)
            {
                defaultUserLogonBlock.ModulesPool[key].LoggingEvent += new EventHandler<BusinessLoggingEventArgs>(BusinessEngine_LoggingEvent);
            }
            // Uses Add, so calling this method a second time throws ArgumentException because
            // "UserBlock" is already in the pool.
            BlocksPool.Add("UserBlock", defaultUserLogonBlock);
        }

        #endregion

        #region 业务引擎实用判断方法

        /// <summary>
        /// 判定是否存在
        /// </summary>
        /// <param name="block">块名</param>
        /// <returns></returns>
        public bool IsExistBlock(String block)
        {
            // Case-sensitive lookup by exact block name. This check does not involve the user
            // level.
            return BlocksPool.ContainsKey(block);
        }

        /// <summary>
        /// 判定是否存在
        /// </summary>
        /// <param name="block">块名</param>
        /// <param name="module">模块名</param>
        /// <returns></returns>
        public bool IsExistModule(String block, String module)
        {
            // Returns false when the block is missing instead of throwing. Execute and
            // AutoAttachHandler rely on this before indexing into the pools.
            return IsExistBlock(block) ? BlocksPool[block].ModulesPool.ContainsKey(module) : false;
        }

        #endregion

        #region 业务引擎异常处理阵
        
        /// <summary>
        /// Registered on every block and module the engine creates, so their logging surfaces
        /// through the engine's own OnLogging.
        /// </summary>
        private void BusinessEngine_LoggingEvent(object sender, BusinessLoggingEventArgs e)
        {
            OnLogging(e);
        }

        /// <summary>
        /// Registered on blocks only, not on modules. It forwards block exceptions to the engine's
        /// OnException.
        /// </summary>
        private void BusinessEngine_ExceptionEvent(object sender, BusinessExceptionEventArgs e)
        {
            OnException(e);
        }

        #endregion

    }
}
