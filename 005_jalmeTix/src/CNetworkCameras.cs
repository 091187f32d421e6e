/*
 * Keeps a list of network cameras in step with the shared Vision camera configuration list, so
 * each added camera also gets its own config entry flagged as a network camera. Cameras are
 * numbered from 1, and the indexer uses the same numbering. RemoveAll drops the flagged configs,
 * disposes the cameras, then empties the list. Vision must be set before Add or RemoveAll.
 */
using System;
using System.Collections.Generic;

namespace jalmeTix
{
    public class CNetworkCameras
    {
        #region Protected Members
        List<CNetworkCamera> m_networkCameras;
        #endregion

        #region Public Members
        public CVision Vision;
        #endregion

        #region Public Methods
        public CNetworkCameras()
        {
            //Constructor
            m_networkCameras = new List<CNetworkCamera>();
        }

        public CNetworkCamera this[int index]
        {
            get
            {
                // Index 1 maps to the first camera; 0, negatives or values past Count return null
                // instead of throwing.
                if (index > 0 && index <= m_networkCameras.Count)
                {
                    return m_networkCameras[index - 1];
                }
                return null;
            }
        }

        public int Count
        {
            get
            {
                return m_networkCameras.Count;
            }
        }

        public void Add(CNetworkCamera newCamera)
        {
            m_networkCameras.Add(newCamera);

            //Set Camera Variables
            newCamera.Vision = Vision;
            // Set after the add, so the first camera gets number 1, matching the indexer.
            newCamera.CameraNumber = m_networkCameras.Count;
            CVision.SCameraConfig newCameraConfig = new CVision.SCameraConfig();
            newCameraConfig.IsNetworkCamera = true;
            Vision.Cameras.Add(newCameraConfig);
        }

        public void RemoveAll()
        {
            // Walks from the last config back to the first, so RemoveAt(i - 1) never shifts
            // entries still to be checked.
            int i = Vision.Cameras.Count;
            if (i > 0)
            {
                do
                {
                    if (Vision.get_Cameras(i).IsNetworkCamera)
                    {
                        Vision.Cameras.RemoveAt(i - 1);
                    }
                    i -= 1;
                } while (!(i <= 0));
            }

            i = 0;
            if (i < m_networkCameras.Count)
            {
                do
                {
                    // Cameras that do not implement IDisposable are skipped.
                    object t = m_networkCameras[i] as IDisposable;
                    if (t != null) {
                        ((IDisposable)t).Dispose();
                    }
                    i += 1;
                } while (!(i >= m_networkCameras.Count));
            }

            m_networkCameras.Clear();
        }
        public void Search()
        {
            frmSearchSmartCameras searchNetworkCameras = new frmSearchSmartCameras();
            searchNetworkCameras.ShowDialog();
        }
        #endregion
    }
}
