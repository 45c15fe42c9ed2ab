using CCWin;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace garnoro.view
{
    // Left out of the build (garnoro.csproj says why): first-commit members of MainView.cs.
    public partial class MainView : CCWin.Skin_Mac
    {
        private PddToPddSHDXView ucPddToPddNew;

        private PddToPddSHDXView PddToPddSHDXView
        {
            get
            {
                if (ucPddToPddNew == null)
                {
                    ucPddToPddNew = new PddToPddSHDXView(null, this);
                    ucPddToPddNew.Dock = DockStyle.Fill;
                }
                return ucPddToPddNew;
            }
            set
            {
                ucPddToPddNew = value;
            }
        }
    }
}
