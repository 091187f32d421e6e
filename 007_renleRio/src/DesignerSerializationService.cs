/*
 * Adapts the component serialization service registered in the provider to the designer's
 * serialization interface. Serialize packs the given objects into a closed store, and Deserialize
 * turns such a store back into components. Both look up the component serialization service on
 * every call, so it must be registered before either is used.
 */
namespace renleRio
{
    using System;
    using System.Collections;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Windows.Forms;

    public class DesignerSerializationService : IDesignerSerializationService
    {
        private IServiceProvider m_serviceProvider;

        public DesignerSerializationService(IServiceProvider serviceProvider)
        {
            this.m_serviceProvider = serviceProvider;
        }

        public virtual System.Collections.ICollection Deserialize(object serializationData)
        {
            ICollection collection2;
            SerializationStore store = null;
            ICollection collection = null;
            ComponentSerializationService service = null;
            collection = null;
            // A null argument yields an empty array; any other object that is not a
            // SerializationStore makes the cast throw.
            store = (SerializationStore) serializationData;
            if (store != null)
            {
                service = (ComponentSerializationService) this.m_serviceProvider.GetService(typeof(ComponentSerializationService));
                collection = service.Deserialize(store);
                collection2 = collection;
                return collection2;
            }
            collection2 = new object[0];
            return collection2;
        }

        public virtual object Serialize(System.Collections.ICollection objects)
        {
            SerializationStore data;
            IEnumerator enumerator;
            object obj2;
            ComponentSerializationService service = null;
            data = null;
            enumerator = null;
            obj2 = null;
            // If no store can be created, the method returns null without touching the objects.
            service = (ComponentSerializationService) this.m_serviceProvider.GetService(typeof(ComponentSerializationService));
            data = service.CreateStore();
            if (data != null)
            {
                enumerator = objects.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        obj2 = enumerator.Current;
                        // Only Control instances are stored; other components, such as a MainMenu,
                        // are skipped without notice.
                        if (obj2 is System.Windows.Forms.Control)
                        {
                            service.Serialize(data, obj2);
                        }
                    }
                }
                finally
                {
                    // Disposes the enumerator when it supports IDisposable, as a foreach loop
                    // would.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                // Closing the store completes it so that it can be deserialized later.
                data.Close();
            }
            return data;
        }
    }
}
