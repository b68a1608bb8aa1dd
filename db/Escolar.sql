-- Base de datos de materias (MariaDB): las tablas que nombra el SQL de ConsultasSQL y los procedimientos
-- que llama. Se carga con stubs/mariadb.sh; cargarla de nuevo conserva los datos.
SET NAMES utf8mb4;

-- Catálogos de la institución (los llenan sus usuarios)
CREATE TABLE IF NOT EXISTS Areas (
    clave_area INT PRIMARY KEY,
    nombre VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS Departamentos (
    clave_departamento INT PRIMARY KEY,
    clave_area INT NOT NULL,
    nombre VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS TiposAula (
    tipo_aula INT PRIMARY KEY,
    descripcion VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS ClasificacionesMaterias (
    clave_clasificacion VARCHAR(10) PRIMARY KEY,
    nombre VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS Tipologias (
    clave_tipologia INT PRIMARY KEY,
    nombre VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS Carreras (
    clave_carrera VARCHAR(10) PRIMARY KEY,
    nombre VARCHAR(150) NOT NULL
);
CREATE TABLE IF NOT EXISTS PlanesEstudios (
    clave_carrera VARCHAR(10) NOT NULL,
    clave_plan_estudios INT NOT NULL,
    plan_vigente BOOLEAN NOT NULL DEFAULT 1,
    PRIMARY KEY (clave_carrera, clave_plan_estudios)
);
CREATE TABLE IF NOT EXISTS AreasEspecializacion (
    clave_area_especializacion INT PRIMARY KEY,
    nombre VARCHAR(100) NOT NULL
);

-- Tipos de materia, fijos en Modulos.TIPOSMATERIAS
CREATE TABLE IF NOT EXISTS TiposMateria (
    clave_tipo INT PRIMARY KEY,
    nombre VARCHAR(60) NOT NULL
);
INSERT IGNORE INTO TiposMateria (clave_tipo, nombre) VALUES
    (1, 'OBLIGATORIA'), (2, 'OPTATIVA'), (3, 'OBLIGATORIA CONDICIONAL TALLER'), (4, 'ELECTIVA COMPLEMENTARIA'),
    (5, 'ELECTIVA COMPLEMENTARIA OPCION'), (6, 'ELECTIVA LIBRE'), (7, 'ELECTIVA PROFUNDIZACIÓN'),
    (8, 'REQUISITO DE EGRESO'), (9, 'OBLIGATORIA CON LABORATORIO');

CREATE TABLE IF NOT EXISTS Materias (
    Clave_materia INT PRIMARY KEY,
    nombre VARCHAR(160) NOT NULL,
    creditos SMALLINT,
    numero_examenes INT,
    duracion_examen SMALLINT,
    horas_por_semana INT,
    horas_practica INT,
    horas_teoria INT,
    nivel SMALLINT,
    materia_comun BOOLEAN,
    clave_tipo INT,
    clave_area INT,
    clave_departamento INT,
    clave_clasificacion VARCHAR(10),
    clave_habitat VARCHAR(6),
    Nombre_Materia_Constancias VARCHAR(160),
    tipo_aula INT,
    acepta_literales BOOLEAN,
    ponderacion_anual BOOLEAN,
    numero_parciales INT,
    clave_entidad VARCHAR(3)
);

CREATE TABLE IF NOT EXISTS MateriasxPlanEstudio (
    Clave_materia INT NOT NULL,
    Clave_carrera VARCHAR(10) NOT NULL,
    Clave_plan_estudios INT NOT NULL,
    clave_tipologia INT,
    nivel SMALLINT,
    clave_habitat VARCHAR(6),
    clave_tipo INT,
    linea_conocimiento INT,
    creditos SMALLINT,
    clave_area_especializacion INT NOT NULL,
    aplica_pasantia BOOLEAN,
    seleccionar_libre BOOLEAN,
    aplica_regularizacion BOOLEAN,
    numero_parciales INT,
    acepta_literales BOOLEAN,
    numero_examenes INT,
    modular BOOLEAN,
    Imparticion_Anual BOOLEAN,
    ponderacion_anual BOOLEAN,
    PRIMARY KEY (Clave_materia, Clave_carrera, Clave_plan_estudios, clave_area_especializacion)
);

CREATE TABLE IF NOT EXISTS MateriasDetalleLaboratorio (
    clave_materia INT NOT NULL,
    clave_laboratorio INT NOT NULL,
    clave_carrera VARCHAR(10) NOT NULL,
    clave_plan_estudios INT NOT NULL,
    PRIMARY KEY (clave_materia, clave_laboratorio, clave_carrera, clave_plan_estudios)
);

-- Catálogos de los combobox
CREATE OR REPLACE PROCEDURE Listado_Clasifica_Materias()
    SELECT clave_clasificacion, nombre AS Nombrefsd FROM ClasificacionesMaterias ORDER BY nombre;
CREATE OR REPLACE PROCEDURE Listado_Tipos_Aula()
    SELECT tipo_aula, descripcion AS NombreTipoAula FROM TiposAula ORDER BY descripcion;
CREATE OR REPLACE PROCEDURE Listado_Areas()
    SELECT clave_area, nombre AS NombreArea FROM Areas ORDER BY nombre;
CREATE OR REPLACE PROCEDURE Listado_Departamentos(IN area INT)
    SELECT D.clave_departamento, D.nombre AS NombreDepartamento FROM Departamentos D WHERE D.clave_area = area ORDER BY D.nombre;
CREATE OR REPLACE PROCEDURE Listado_Tipologia_Materias()
    SELECT clave_tipologia, nombre AS NombreTipologiaMateria FROM Tipologias ORDER BY nombre;
CREATE OR REPLACE PROCEDURE Listado_Carreras()
    SELECT clave_carrera, nombre AS Nombrecarrera FROM Carreras ORDER BY nombre;
CREATE OR REPLACE PROCEDURE Listado_planes_carrera(IN Carrera VARCHAR(10))
    SELECT P.clave_plan_estudios FROM PlanesEstudios P WHERE P.clave_carrera = Carrera ORDER BY P.clave_plan_estudios;
CREATE OR REPLACE PROCEDURE Listado_Areaespecializacion()
    SELECT clave_area_especializacion AS Clave_Area_Especializacion, nombre AS Aespecializacion FROM AreasEspecializacion ORDER BY nombre;
CREATE OR REPLACE PROCEDURE Listado_Tipos_Materia()
    SELECT clave_tipo, nombre AS NombreTipoMateria FROM TiposMateria ORDER BY clave_tipo;
CREATE OR REPLACE PROCEDURE Listado_Comun()
    SELECT 0 AS SeleccionComun, 'No' AS NombreComun UNION ALL SELECT 1, 'Sí';
CREATE OR REPLACE PROCEDURE Listado_Regus()
    SELECT 0 AS SeleccionRegus, 'No' AS NombreRegus UNION ALL SELECT 1, 'Sí';
CREATE OR REPLACE PROCEDURE Listado_Pasantia()
    SELECT 0 AS SeleccionPasantia, 'No' AS NombrePasantia UNION ALL SELECT 1, 'Sí';
CREATE OR REPLACE PROCEDURE Listado_Seleccion()
    SELECT 0 AS SeleccionLibre, 'No' AS NombreLibre UNION ALL SELECT 1, 'Sí';
CREATE OR REPLACE PROCEDURE Listado_Modular()
    SELECT 0 AS CModular, 'No' AS Modular UNION ALL SELECT 1, 'Sí';
CREATE OR REPLACE PROCEDURE Listado_Literales()
    SELECT 0 AS ALiterales, 'No' AS NombreLiterales UNION ALL SELECT 1, 'Sí';

-- Materia y sus planes de estudio
CREATE OR REPLACE PROCEDURE Consulta_Datos_Materia(IN ClaveMateria INT)
    SELECT M.Clave_materia, M.clave_habitat, M.nombre, M.Nombre_Materia_Constancias, M.materia_comun, M.duracion_examen,
           M.horas_por_semana, M.horas_teoria, M.horas_practica, M.clave_area, A.nombre AS NombreArea,
           M.clave_departamento, D.nombre AS NombreDepto, M.tipo_aula, T.descripcion AS DescripcionAula,
           M.clave_clasificacion, M.clave_entidad
    FROM Materias M
    LEFT JOIN Areas A ON A.clave_area = M.clave_area
    LEFT JOIN Departamentos D ON D.clave_departamento = M.clave_departamento
    LEFT JOIN TiposAula T ON T.tipo_aula = M.tipo_aula
    WHERE M.Clave_materia = ClaveMateria;

CREATE OR REPLACE PROCEDURE Consulta_Datos_Materia_Plan(IN ClaveMateria INT)
    SELECT MP.Clave_materia AS clave_materia, M.nombre, MP.Clave_carrera AS clave_carrera, C.nombre AS NombreCarrera,
           MP.Clave_plan_estudios AS clave_plan_estudios, MP.clave_area_especializacion AS Clave_Area_Especializacion,
           AE.nombre AS NombreAreaEspecializacion, MP.clave_tipologia, TG.nombre AS NombreTipologia, MP.nivel, MP.creditos,
           MP.clave_tipo, TM.nombre AS nombreTipo, MP.numero_examenes, MP.numero_parciales, MP.acepta_literales,
           MP.aplica_regularizacion, MP.aplica_pasantia, MP.seleccionar_libre, MP.linea_conocimiento AS PosicionMapa,
           MP.modular AS Modular, MP.Imparticion_Anual, MP.ponderacion_anual
    FROM MateriasxPlanEstudio MP
    INNER JOIN Materias M ON M.Clave_materia = MP.Clave_materia
    LEFT JOIN Carreras C ON C.clave_carrera = MP.Clave_carrera
    LEFT JOIN AreasEspecializacion AE ON AE.clave_area_especializacion = MP.clave_area_especializacion
    LEFT JOIN Tipologias TG ON TG.clave_tipologia = MP.clave_tipologia
    LEFT JOIN TiposMateria TM ON TM.clave_tipo = MP.clave_tipo
    WHERE MP.Clave_materia = ClaveMateria
    ORDER BY MP.Clave_carrera, MP.Clave_plan_estudios, MP.clave_area_especializacion;

CREATE OR REPLACE PROCEDURE ActualizaMaterias(IN ClaveMateria INT, IN NombreMateria VARCHAR(160), IN TiempoExamen SMALLINT,
    IN HorasxSemana INT, IN HorasPractica INT, IN HorasTeoria INT, IN MateriaComun BOOLEAN, IN AreaMateria INT,
    IN DeptoMateria INT, IN ClasificacionMateria VARCHAR(10), IN EntidadMateria VARCHAR(3), IN ClaveInterna VARCHAR(6),
    IN NombreMateriaConstancia VARCHAR(160), IN TipoAula INT)
    UPDATE Materias M
    SET M.nombre = NombreMateria, M.duracion_examen = TiempoExamen, M.horas_por_semana = HorasxSemana,
        M.horas_practica = HorasPractica, M.horas_teoria = HorasTeoria, M.materia_comun = MateriaComun,
        M.clave_area = AreaMateria, M.clave_departamento = DeptoMateria, M.clave_clasificacion = ClasificacionMateria,
        M.clave_entidad = EntidadMateria, M.clave_habitat = ClaveInterna, M.Nombre_Materia_Constancias = NombreMateriaConstancia,
        M.tipo_aula = TipoAula
    WHERE M.Clave_materia = ClaveMateria;

-- La carrera y el plan no se editan (FrmMaterias los bloquea), así que identifican el registro
CREATE OR REPLACE PROCEDURE ActualizaMateriasPlan(IN ClaveMateria INT, IN ClaveInterna VARCHAR(6), IN ClaveTipologia INT,
    IN ClaveCarrera VARCHAR(10), IN ClavePlanEstudios INT, IN Nivel SMALLINT, IN Creditos SMALLINT, IN TipoMateria INT,
    IN NumExPlan INT, IN NumPacialPlan INT, IN ALiterales BOOLEAN, IN AplicaRegularizacion BOOLEAN, IN AplicaPasantia BOOLEAN,
    IN SeleccionarLibre BOOLEAN, IN PosicionMapa INT, IN AreaEspecializacion INT, IN Modular BOOLEAN,
    IN ImparticionAnual BOOLEAN, IN PonderacionAnual BOOLEAN)
    UPDATE MateriasxPlanEstudio MP
    SET MP.clave_habitat = ClaveInterna, MP.clave_tipologia = ClaveTipologia, MP.nivel = Nivel, MP.creditos = Creditos,
        MP.clave_tipo = TipoMateria, MP.numero_examenes = NumExPlan, MP.numero_parciales = NumPacialPlan,
        MP.acepta_literales = ALiterales, MP.aplica_regularizacion = AplicaRegularizacion, MP.aplica_pasantia = AplicaPasantia,
        MP.seleccionar_libre = SeleccionarLibre, MP.linea_conocimiento = PosicionMapa,
        MP.clave_area_especializacion = AreaEspecializacion, MP.modular = Modular, MP.Imparticion_Anual = ImparticionAnual,
        MP.ponderacion_anual = PonderacionAnual
    WHERE MP.Clave_materia = ClaveMateria AND MP.Clave_carrera = ClaveCarrera AND MP.Clave_plan_estudios = ClavePlanEstudios;

-- Laboratorio asignado a la materia en su carrera y plan
CREATE OR REPLACE PROCEDURE Busca_Materia_Con_Laboratorio(IN clave_materia INT, IN carrera VARCHAR(10), IN plan INT)
    SELECT L.clave_laboratorio, M.nombre
    FROM MateriasDetalleLaboratorio L
    INNER JOIN Materias M ON M.Clave_materia = L.clave_laboratorio
    WHERE L.clave_materia = clave_materia AND L.clave_carrera = carrera AND L.clave_plan_estudios = plan;

-- FrmEquivalencias
-- Materias de planes anteriores (clave_materia_revalidada) equivalentes a una materia en su carrera y plan
CREATE TABLE IF NOT EXISTS MateriasRevalidaciones (
    clave_materia INT NOT NULL,
    clave_carrera VARCHAR(10) NOT NULL,
    clave_plan_estudios INT NOT NULL,
    clave_materia_revalidada INT NOT NULL,
    incluyente BOOLEAN NOT NULL DEFAULT 0,
    PRIMARY KEY (clave_materia, clave_carrera, clave_plan_estudios, clave_materia_revalidada)
);

CREATE OR REPLACE PROCEDURE Busca_Materia_Equivalencias(IN Clavemateria INT, IN ClaveCarrera VARCHAR(10), IN ClavePlanEstudios INT)
    SELECT R.clave_materia_revalidada, M.nombre AS NombreMateria, R.incluyente
    FROM MateriasRevalidaciones R
    LEFT JOIN Materias M ON M.Clave_materia = R.clave_materia_revalidada
    WHERE R.clave_materia = Clavemateria AND R.clave_carrera = ClaveCarrera AND R.clave_plan_estudios = ClavePlanEstudios
    ORDER BY R.clave_materia_revalidada;

CREATE OR REPLACE PROCEDURE Listado_planes_carrera_añosAnteriores(IN Carrera VARCHAR(10), IN ClavePlan INT)
    SELECT P.clave_plan_estudios FROM PlanesEstudios P
    WHERE P.clave_carrera = Carrera AND P.clave_plan_estudios < ClavePlan
    ORDER BY P.clave_plan_estudios DESC;

CREATE OR REPLACE PROCEDURE Busca_Materias_x_Plan(IN Carrera VARCHAR(10), IN ClavePlan INT)
    SELECT DISTINCT MP.Clave_materia AS clave_materia, M.nombre
    FROM MateriasxPlanEstudio MP
    INNER JOIN Materias M ON M.Clave_materia = MP.Clave_materia
    WHERE MP.Clave_carrera = Carrera AND MP.Clave_plan_estudios = ClavePlan
    ORDER BY M.nombre;

CREATE OR REPLACE PROCEDURE Busca_Materia_Equivalencia_Registrada(IN Clavemateria INT, IN ClaveCarrera VARCHAR(10),
    IN ClavePlanEstudios INT, IN ClaveMateriaEquivale INT)
    SELECT R.clave_materia_revalidada
    FROM MateriasRevalidaciones R
    WHERE R.clave_materia = Clavemateria AND R.clave_carrera = ClaveCarrera AND R.clave_plan_estudios = ClavePlanEstudios
      AND R.clave_materia_revalidada = ClaveMateriaEquivale;

CREATE OR REPLACE PROCEDURE Inserta_Materia_Equivalencia(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10), IN ClaveMatEquivale INT,
    IN ClavePlanEstudios INT, IN incluyente BOOLEAN)
    INSERT INTO MateriasRevalidaciones (clave_materia, clave_carrera, clave_plan_estudios, clave_materia_revalidada, incluyente)
    VALUES (ClaveMateria, ClaveCarrera, ClavePlanEstudios, ClaveMatEquivale, incluyente);

-- FrmRequisitos
-- Materias requisito de una materia en su carrera y plan
CREATE TABLE IF NOT EXISTS MateriasIncompatibles (
    clave_materia INT NOT NULL,
    clave_carrera VARCHAR(10) NOT NULL,
    clave_plan_estudios INT NOT NULL,
    clave_materia_requisito INT NOT NULL,
    estatus VARCHAR(20),
    PRIMARY KEY (clave_materia, clave_carrera, clave_plan_estudios, clave_materia_requisito)
);

CREATE OR REPLACE PROCEDURE Busca_Materias_Requisito(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10), IN ClavePlan INT)
    SELECT R.clave_materia_requisito, M.nombre
    FROM MateriasIncompatibles R
    INNER JOIN Materias M ON M.Clave_materia = R.clave_materia_requisito
    WHERE R.clave_materia = ClaveMateria AND R.clave_carrera = ClaveCarrera AND R.clave_plan_estudios = ClavePlan
    ORDER BY R.clave_materia_requisito;

-- Materias de niveles anteriores del mismo plan
CREATE OR REPLACE PROCEDURE Busca_Materias_Para_Requisito(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10), IN ClavePlan INT,
    IN NivelMateria SMALLINT)
    SELECT DISTINCT MP.Clave_materia AS clave_materia, M.nombre
    FROM MateriasxPlanEstudio MP
    INNER JOIN Materias M ON M.Clave_materia = MP.Clave_materia
    WHERE MP.Clave_carrera = ClaveCarrera AND MP.Clave_plan_estudios = ClavePlan AND MP.nivel < NivelMateria
      AND MP.Clave_materia <> ClaveMateria
    ORDER BY M.nombre;

CREATE OR REPLACE PROCEDURE Busca_Materia_Requisito_Registrada(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10), IN ClavePlan INT,
    IN ClaveMatRequisito INT)
    SELECT R.clave_materia_requisito
    FROM MateriasIncompatibles R
    WHERE R.clave_materia = ClaveMateria AND R.clave_carrera = ClaveCarrera AND R.clave_plan_estudios = ClavePlan
      AND R.clave_materia_requisito = ClaveMatRequisito;

CREATE OR REPLACE PROCEDURE Inserta_Materia_Requisito(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10), IN ClaveMatRequisito INT,
    IN ClavePlanEstudios INT, IN estatus VARCHAR(20))
    INSERT INTO MateriasIncompatibles (clave_materia, clave_carrera, clave_plan_estudios, clave_materia_requisito, estatus)
    VALUES (ClaveMateria, ClaveCarrera, ClavePlanEstudios, ClaveMatRequisito, estatus);

-- FrmLaboratorios
-- Laboratorios libres: materias de la carrera y plan que no son ellas mismas de teoría con laboratorio (tipo 9)
-- ni están vinculadas ya como laboratorio en esa carrera y plan
CREATE OR REPLACE PROCEDURE Listado_Laboratorios_Libres(IN Carrera VARCHAR(10), IN ClavePlan INT)
    SELECT DISTINCT MP.Clave_materia AS clave_materia, M.nombre
    FROM MateriasxPlanEstudio MP
    INNER JOIN Materias M ON M.Clave_materia = MP.Clave_materia
    WHERE MP.Clave_carrera = Carrera AND MP.Clave_plan_estudios = ClavePlan AND MP.clave_tipo <> 9
      AND NOT EXISTS (SELECT 1 FROM MateriasDetalleLaboratorio L
                      WHERE L.clave_laboratorio = MP.Clave_materia AND L.clave_carrera = MP.Clave_carrera
                        AND L.clave_plan_estudios = MP.Clave_plan_estudios)
    ORDER BY M.nombre;

CREATE OR REPLACE PROCEDURE BuscarLaboratorioRegistrado(IN clave_materia INT, IN carrera VARCHAR(10), IN plan INT, IN claveLaboratorio INT)
    SELECT L.clave_laboratorio
    FROM MateriasDetalleLaboratorio L
    WHERE L.clave_materia = clave_materia AND L.clave_carrera = carrera AND L.clave_plan_estudios = plan
      AND L.clave_laboratorio = claveLaboratorio;

CREATE OR REPLACE PROCEDURE Inserta_MateriaConLaboratorio(IN clave_materia INT, IN clave_mat_laboratorio INT, IN clave_carrera VARCHAR(10), IN plan INT)
    INSERT INTO MateriasDetalleLaboratorio (clave_materia, clave_laboratorio, clave_carrera, clave_plan_estudios)
    VALUES (clave_materia, clave_mat_laboratorio, clave_carrera, plan);

-- FrmPonderacion
-- Tipos de evaluación ordinaria de la institución y sus porcentajes
CREATE TABLE IF NOT EXISTS TiposEvaluacionOrdinario (
    clave INT PRIMARY KEY,
    descripcion VARCHAR(100) NOT NULL,
    porcentajeOrdinario DECIMAL(5,2) NOT NULL DEFAULT 0,
    porcentajeParciales DECIMAL(5,2) NOT NULL DEFAULT 0,
    porcentajeLaboratorio DECIMAL(5,2) NOT NULL DEFAULT 0,
    porcentajeTrabajo DECIMAL(5,2) NOT NULL DEFAULT 0,
    porcentajeProyecto DECIMAL(5,2) NOT NULL DEFAULT 0
);
-- Un tipo de evaluación por materia en su carrera y plan
CREATE TABLE IF NOT EXISTS MateriasDetalleEvaluacionOrdinario (
    clave_materia INT NOT NULL,
    clave_carrera VARCHAR(10) NOT NULL,
    clave_plan_estudios INT NOT NULL,
    clave_evaluacion_ordinario INT NOT NULL,
    PRIMARY KEY (clave_materia, clave_carrera, clave_plan_estudios)
);
CREATE TABLE IF NOT EXISTS MateriasPonderaciones (
    clave_materia INT NOT NULL,
    clave_carrera VARCHAR(10) NOT NULL,
    clave_plan_estudios INT NOT NULL,
    numero_parcial INT NOT NULL,
    ponderacion DOUBLE NOT NULL,
    automatica BOOLEAN NOT NULL,
    PRIMARY KEY (clave_materia, clave_carrera, clave_plan_estudios, numero_parcial)
);
CREATE OR REPLACE PROCEDURE ObtenerTiposEvaluacionOrdinario(IN claveEvaluacion INT)
    SELECT T.clave, T.descripcion, T.porcentajeOrdinario, T.porcentajeParciales, T.porcentajeLaboratorio,
           T.porcentajeTrabajo, T.porcentajeProyecto
    FROM TiposEvaluacionOrdinario T
    WHERE claveEvaluacion IS NULL OR T.clave = claveEvaluacion
    ORDER BY T.descripcion;
CREATE OR REPLACE PROCEDURE InsertarMateriasDetalleEvaluacionOrdinario(IN claveMateria INT, IN claveEvaluacion INT,
    IN carrera VARCHAR(10), IN plan INT)
    INSERT INTO MateriasDetalleEvaluacionOrdinario (clave_materia, clave_carrera, clave_plan_estudios, clave_evaluacion_ordinario)
    VALUES (claveMateria, carrera, plan, claveEvaluacion)
    ON DUPLICATE KEY UPDATE clave_evaluacion_ordinario = claveEvaluacion;
CREATE OR REPLACE PROCEDURE Inserta_Ponderacion(IN clave_materia INT, IN numero_parcial INT, IN ponderacion DOUBLE,
    IN automatica BOOLEAN, IN clave_carrera VARCHAR(10), IN clave_plan_estudios INT)
    INSERT INTO MateriasPonderaciones (clave_materia, clave_carrera, clave_plan_estudios, numero_parcial, ponderacion, automatica)
    VALUES (clave_materia, clave_carrera, clave_plan_estudios, numero_parcial, ponderacion, automatica);

-- FrmElectivasCom
-- Opciones de una electiva complementaria o de profundización, por carrera, plan y área de especialización
CREATE TABLE IF NOT EXISTS materiasElectivasxOpcion (
    clave_materia_electiva INT NOT NULL,
    clave_materia_opcion INT NOT NULL,
    clave_carrera VARCHAR(10) NOT NULL,
    clave_plan_estudios INT NOT NULL,
    clave_area_especializacion INT NOT NULL,
    opcion_activa BOOLEAN NOT NULL DEFAULT 1,
    PRIMARY KEY (clave_materia_electiva, clave_materia_opcion, clave_carrera, clave_plan_estudios, clave_area_especializacion)
);

-- Materias que pueden ser opción: las de tipo ELECTIVA COMPLEMENTARIA OPCION (5) en la carrera y el plan
CREATE OR REPLACE PROCEDURE Listado_Opciones_Electivas(IN carrera VARCHAR(10), IN plan INT)
    SELECT DISTINCT MP.Clave_materia AS clave_materia, M.nombre
    FROM MateriasxPlanEstudio MP
    INNER JOIN Materias M ON M.Clave_materia = MP.Clave_materia
    WHERE MP.Clave_carrera = carrera AND MP.Clave_plan_estudios = plan AND MP.clave_tipo = 5
    ORDER BY M.nombre;

CREATE OR REPLACE PROCEDURE BuscaOpcionesElectivasRegistradas(IN claveMateria INT, IN carrera VARCHAR(10), IN plan INT,
    IN AreaEspecializacion INT)
    SELECT O.clave_materia_opcion, M.nombre, O.opcion_activa
    FROM materiasElectivasxOpcion O
    INNER JOIN Materias M ON M.Clave_materia = O.clave_materia_opcion
    WHERE O.clave_materia_electiva = claveMateria AND O.clave_carrera = carrera AND O.clave_plan_estudios = plan
      AND O.clave_area_especializacion = AreaEspecializacion
    ORDER BY M.nombre;

CREATE OR REPLACE PROCEDURE InsertarMateriasElectivasxOpcion(IN claveMateria INT, IN claveOpcion INT, IN activa BOOLEAN,
    IN carrera VARCHAR(10), IN plan INT, IN AreaEspecializacion INT)
    INSERT INTO materiasElectivasxOpcion (clave_materia_electiva, clave_materia_opcion, clave_carrera, clave_plan_estudios,
                                          clave_area_especializacion, opcion_activa)
    VALUES (claveMateria, claveOpcion, carrera, plan, AreaEspecializacion, activa);

-- FrmElectivasLibres
-- Materias que el alumno puede cursar como una electiva libre de su carrera y plan (cada opción una vez)
CREATE TABLE IF NOT EXISTS MateriasDetalleElectivaLibre (
    clave_materia_electivalibre INT NOT NULL,
    clave_materia_opcion INT NOT NULL,
    clave_carrera VARCHAR(10) NOT NULL,
    clave_plan_estudios INT NOT NULL,
    PRIMARY KEY (clave_materia_electivalibre, clave_materia_opcion, clave_carrera, clave_plan_estudios)
);
CREATE OR REPLACE PROCEDURE OpcionesDisponiblesParaElectivaLibre(IN materiaElectiva INT, IN carrera VARCHAR(10), IN plan INT)
    SELECT EL.clave_materia_opcion, M.nombre
    FROM MateriasDetalleElectivaLibre EL
    LEFT JOIN Materias M ON M.Clave_materia = EL.clave_materia_opcion
    WHERE EL.clave_materia_electivalibre = materiaElectiva AND EL.clave_carrera = carrera AND EL.clave_plan_estudios = plan
    ORDER BY EL.clave_materia_opcion;

-- FrmReporteMaterias
-- Datos de la institución que encabezan los reportes
CREATE TABLE IF NOT EXISTS DatosFacultad (
    clave_facultad INT PRIMARY KEY,
    nombre_institucion VARCHAR(200) NOT NULL,
    nombre_facultad VARCHAR(200) NOT NULL,
    domicilio VARCHAR(250)
);
CREATE OR REPLACE PROCEDURE Consulta_Datos_Facultad()
    SELECT F.nombre_institucion, F.nombre_facultad, F.domicilio FROM DatosFacultad F ORDER BY F.clave_facultad;

-- Reportes por carrera y plan; orden: 0 por clave, 1 por nombre (otro valor: por clave)
CREATE OR REPLACE PROCEDURE Listado_Materias(IN ClaveCarrera VARCHAR(10), IN ClavePlan INT, IN orden INT)
    SELECT MP.Clave_materia AS clave_materia, M.nombre, MP.nivel, MP.creditos, TM.nombre AS NombreTipoMateria,
           AE.nombre AS NombreAreaEspecializacion
    FROM MateriasxPlanEstudio MP
    INNER JOIN Materias M ON M.Clave_materia = MP.Clave_materia
    LEFT JOIN TiposMateria TM ON TM.clave_tipo = MP.clave_tipo
    LEFT JOIN AreasEspecializacion AE ON AE.clave_area_especializacion = MP.clave_area_especializacion
    WHERE MP.Clave_carrera = ClaveCarrera AND MP.Clave_plan_estudios = ClavePlan
    ORDER BY CASE WHEN orden = 1 THEN M.nombre END, MP.Clave_materia, MP.clave_area_especializacion;

CREATE OR REPLACE PROCEDURE Busca_Materias_Requisito_x_plan(IN ClaveCarrera VARCHAR(10), IN ClavePlan INT, IN orden INT)
    SELECT I.clave_materia, M.nombre, I.clave_materia_requisito, R.nombre AS NombreRequisito, I.estatus
    FROM MateriasIncompatibles I
    LEFT JOIN Materias M ON M.Clave_materia = I.clave_materia
    LEFT JOIN Materias R ON R.Clave_materia = I.clave_materia_requisito
    WHERE I.clave_carrera = ClaveCarrera AND I.clave_plan_estudios = ClavePlan
    ORDER BY CASE WHEN orden = 1 THEN M.nombre END, I.clave_materia,
             CASE WHEN orden = 1 THEN R.nombre END, I.clave_materia_requisito;

CREATE OR REPLACE PROCEDURE Busca_Materia_Equivalencias_x_plan(IN ClaveCarrera VARCHAR(10), IN ClavePlan INT, IN orden INT)
    SELECT E.clave_materia, M.nombre, E.clave_materia_revalidada, Q.nombre AS NombreEquivalente, E.incluyente
    FROM MateriasRevalidaciones E
    LEFT JOIN Materias M ON M.Clave_materia = E.clave_materia
    LEFT JOIN Materias Q ON Q.Clave_materia = E.clave_materia_revalidada
    WHERE E.clave_carrera = ClaveCarrera AND E.clave_plan_estudios = ClavePlan
    ORDER BY CASE WHEN orden = 1 THEN M.nombre END, E.clave_materia,
             CASE WHEN orden = 1 THEN Q.nombre END, E.clave_materia_revalidada;
