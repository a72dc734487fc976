/*
 * Draws a blue sphere of radius 5 in a 3D view when the window opens. The constructor calls
 * ShowKugel, which sets a perspective camera and a white directional light and then asks
 * ModelKugel for the geometry. ModelKugel walks iRinge bands from top to bottom and iSeg steps
 * around the vertical axis. For each step it hands a four-cornered patch to TriangleModel, which
 * splits the patch into two triangles shaded with one normal from CalcNormal.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Button3D
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : System.Windows.Window
    {
        /// <summary>
        /// Band and step counts used by ShowKugel; larger values give a smoother sphere at the cost
        /// of more models.
        /// </summary>
        private int iRinge = 16;
        private int iSeg = 16;

        public Window1()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it assigns the camera and children of view.
            ShowKugel();
        }

        private void OnStartExit(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void ShowKugel()
        {
            double dSize = 5.0;
            PerspectiveCamera c = new PerspectiveCamera();
            c.FarPlaneDistance = 100;
            c.NearPlaneDistance = 1;
            // From (14, 13, 10) this direction points back near the origin, where the sphere is
            // centred; the origin is about 21.6 units away, inside the 1 to 100 clip range.
            c.LookDirection = new Vector3D(-10, -10, -7);
            c.UpDirection = new Vector3D(0, 1, 0);
            c.Position = new Point3D(14, 13, 10);
            c.FieldOfView = 70;
            view.Camera = c;

            ModelVisual3D visLight = new ModelVisual3D();
            Vector3D vectorLight = new Vector3D(-20, -30, -10);
            DirectionalLight lightWhite = new DirectionalLight(Colors.White, vectorLight);
            visLight.Content = lightWhite;

            ModelVisual3D visShape = new ModelVisual3D();
            visShape.Content = ModelKugel(iRinge, iSeg, dSize);


            view.Children.Add(visLight);
            view.Children.Add(visShape);
        }


        private Model3DGroup ModelKugel(int iRinge, int iSeg, double dSize)
        {
            Model3DGroup mdlgrp = new Model3DGroup();
            // With 16 bands and 16 steps, each band spans π/16 (11.25°) from top to bottom and
            // each step spans π/8 (22.5°) around the vertical axis.
            double dRingAngle = System.Math.PI / iRinge;
            double dSegAngle = (2 * System.Math.PI) / iSeg;
            for (int r = 0; r < iRinge; r++)
            {
                // d1 and d2 are the radii of the band's upper and lower rings and d3 and d4 their
                // heights before scaling; at r = 0, d1 is 0 and d3 is 1, so the upper ring
                // collapses to the top point (0, 5, 0).
                double d1 = System.Math.Sin(r * dRingAngle);
                double d2 = System.Math.Sin((r + 1) * dRingAngle);
                double d3 = System.Math.Cos(r * dRingAngle);
                double d4 = System.Math.Cos((r + 1) * dRingAngle);
                for (int s = 0; s <= iSeg; s++)
                {
                    double x = d1 * System.Math.Sin(s * dSegAngle);
                    double z = d1 * System.Math.Cos(s * dSegAngle);
                    double x1 = d2 * System.Math.Sin(s * dSegAngle);
                    double z1 = d2 * System.Math.Cos(s * dSegAngle);
                    Point3D pt0 = new Point3D(x * dSize, d3 * dSize, z * dSize);
                    Point3D pt1 = new Point3D(x1 * dSize, d4 * dSize, z1 * dSize);

                    x = d1 * System.Math.Sin((s + 1) * dSegAngle);
                    z = d1 * System.Math.Cos((s + 1) * dSegAngle);
                    x1 = d2 * System.Math.Sin((s + 1) * dSegAngle);
                    z1 = d2 * System.Math.Cos((s + 1) * dSegAngle);
                    Point3D pt2 = new Point3D(x * dSize, d3 * dSize, z * dSize);
                    Point3D pt3 = new Point3D(x1 * dSize, d4 * dSize, z1 * dSize);

                    // Passing pt3 before pt2 orders the corners around the patch's edge, so the
                    // two triangles built from them cover it without crossing.
                    mdlgrp.Children.Add(TriangleModel(pt0, pt1, pt3, pt2));

                }
            }
            return mdlgrp;
        }

        private Model3DGroup TriangleModel(Point3D pt0, Point3D pt1, Point3D pt2, Point3D pt3)
        {
            MeshGeometry3D mesh = new MeshGeometry3D();
            mesh.Positions.Add(pt0);
            mesh.Positions.Add(pt1);
            mesh.Positions.Add(pt2);
            mesh.Positions.Add(pt3);
            // Triangles 0-1-2 and 0-2-3 split the patch along its 0-2 diagonal.
            mesh.TriangleIndices.Add(0);
            mesh.TriangleIndices.Add(1);
            mesh.TriangleIndices.Add(2);
            // The first triangle's normal serves the whole patch, giving flat rather than smooth
            // shading.
            Vector3D vNormal = CalcNormal(pt0, pt1, pt2);
            mesh.Normals.Add(vNormal);
            mesh.Normals.Add(vNormal);
            mesh.Normals.Add(vNormal);

            mesh.TriangleIndices.Add(0);
            mesh.TriangleIndices.Add(2);
            mesh.TriangleIndices.Add(3);
            mesh.Normals.Add(vNormal);
            mesh.Normals.Add(vNormal);
            mesh.Normals.Add(vNormal);

            Material material = new DiffuseMaterial(new SolidColorBrush(Colors.Blue));
            GeometryModel3D mdl_geo = new GeometryModel3D(mesh, material);
            Model3DGroup mdlgrp = new Model3DGroup();
            mdlgrp.Children.Add(mdl_geo);
            return mdlgrp;
        }

        private Vector3D CalcNormal(Point3D pt0, Point3D pt1, Point3D pt2)
        {
            Vector3D v0 = new Vector3D(pt1.X - pt0.X, pt1.Y - pt0.Y, pt1.Z - pt0.Z);
            Vector3D v1 = new Vector3D(pt2.X - pt1.X, pt2.Y - pt1.Y, pt2.Z - pt1.Z);

            // The cross product is not normalized, and its direction follows the winding order of
            // the three points.
            return Vector3D.CrossProduct(v0, v1);
        }
    }
}
