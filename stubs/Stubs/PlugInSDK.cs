// Stand-in for the host's plug-in SDK (Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK): the contracts a
// stage's Localizer, Model and View meet, and the base classes that call the stage's hooks.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>What the host hands a stage: its services, asked for by type.</summary>
    public interface IPlugInContext
    {
        object GetInterface(Type type);
    }

    public interface IPlugInLog
    {
        void Debug(string message);
        void DebugFormat(string format, params object[] args);
        void Error(string message);
    }

    public interface IStageOptions
    {
        NameValueCollection Options { get; set; }
    }

    public interface IDynamicMetadata
    {
        IList GetInputMetadata(int portIndex);
        IList GetOutputMetadata(int portIndex);
    }

    public interface IConfigurable
    {
        string Configuration { set; }
    }

    public interface IValidationResult
    {
        bool IsValid { get; }
        string[] Errors { get; }
    }

    public interface IValidate
    {
        IValidationResult Validate();
    }
}

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
    public class Field
    {
        public Field(string name, string type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }
        public string Type { get; }
    }

    public class ValidationResult : IValidationResult
    {
        public ValidationResult(string[] errors, bool isValid)
        {
            Errors = errors;
            IsValid = isValid;
        }

        public bool IsValid { get; }
        public string[] Errors { get; }
    }

    /// <summary>The task-pane entry of a stage.</summary>
    public abstract class BaseLocalizer
    {
        public abstract Image Image { get; }
        public abstract string Label { get; }
        public abstract string Tooltip { get; }
    }

    /// <summary>A stage's stored state; Initialize hands it the context, then calls OnInitialize.</summary>
    public abstract class BaseModel : ICloneable
    {
        public IPlugInContext Context { get; private set; }

        public void Initialize(IPlugInContext context)
        {
            Context = context;
            OnInitialize();
        }

        protected virtual void OnInitialize()
        {
        }

        public abstract object Clone();
    }

    /// <summary>
    /// A stage's options screen. The host calls Initialize, LoadFromModel, StoreToModel and
    /// Terminate, each of which calls the hook of the same name; changing ReadOnly calls
    /// OnReadOnlyChanged, and the control is enabled only while the view is not read-only.
    /// </summary>
    public abstract class BaseOptionView
    {
        private bool readOnly;

        public event EventHandler ContentChanged;

        public abstract Control Control { get; }
        public abstract string HelpTopic { get; }
        public IPlugInContext Context { get; private set; }
        public BaseModel Model { get; private set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                if (readOnly == value)
                    return;
                readOnly = value;
                OnReadOnlyChanged(this, EventArgs.Empty);
            }
        }

        public void Initialize(IPlugInContext context)
        {
            Context = context;
            OnInitialize();
        }

        public void LoadFromModel(BaseModel model)
        {
            Model = model;
            OnLoadFromModel();
        }

        public void StoreToModel()
        {
            OnStoreToModel();
        }

        public void Terminate()
        {
            OnTerminate();
        }

        protected bool IsControlEnabled()
        {
            return !readOnly;
        }

        protected abstract void OnInitialize();
        protected abstract void OnLoadFromModel();
        protected abstract void OnStoreToModel();
        protected abstract void OnTerminate();
        protected abstract void OnReadOnlyChanged(object sender, EventArgs e);

        protected virtual void OnActiveChanged(object sender, EventArgs e)
        {
        }

        protected void OnContentChanged(object sender, EventArgs e)
        {
            if (ContentChanged != null)
                ContentChanged(this, e ?? EventArgs.Empty);
        }
    }
}
